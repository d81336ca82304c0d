/*
 * Tests Program's colour-classification helpers, checks that GetEnglishWords returns its input
 * list, and runs Main against a Python dictionary stub started as a child process. The end-to-end
 * test puts the stub's first line of output into DICTIONARY_URL before calling Main, and captures
 * the console to compare what gets printed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;

namespace PrimeBookie
{
    public class ProgramTests
    {
        [Fact]
        public void ChannelOf128IsDarkAnd129IsLight()
        {
            // A channel value of 128 maps to 1 and 129 maps to 0, so (128, 129, 128) gives [1, 0,
            // 1] and the swapped colour gives [0, 1, 0].
            Color color = Color.FromArgb(128, 129, 128);
            Color inverse = Color.FromArgb(129, 128, 129);
            Assert.Equal(new int[] { 1, 0, 1 }, new int[] { Program.GetRed(color), Program.GetGreen(color), Program.GetBlue(color) });
            Assert.Equal(new int[] { 0, 1, 0 }, new int[] { Program.GetRed(inverse), Program.GetGreen(inverse), Program.GetBlue(inverse) });
        }

        [Fact]
        public void OnlyExactWhiteAndBlackMatchWhateverTheAlpha()
        {
            // Alpha 0 still counts, but one channel off by one no longer matches.
            Assert.True(Program.IsWhite(Color.FromArgb(0, 255, 255, 255)));
            Assert.True(Program.IsBlack(Color.FromArgb(0, 0, 0, 0)));
            Assert.False(Program.IsWhite(Color.FromArgb(254, 255, 255)));
            Assert.False(Program.IsBlack(Color.FromArgb(0, 0, 1)));
        }

        [Fact]
        public void GetEnglishWordsHandsBackTheSameList()
        {
            List<string> words = new List<string> { "book" };
            Assert.Same(words, Program.FontLineInfo.GetEnglishWords(words));
        }

        [Fact]
        public void MainPrintsEachWordsDefinitionFromTheDictionary()
        {
            ProcessStartInfo start = new ProcessStartInfo("python3") { RedirectStandardOutput = true };
            // The path climbs four directories up from the test build output.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/dictionary.py"));
            start.ArgumentList.Add("0");
            Process dictionary = Process.Start(start);
            try
            {
                Environment.SetEnvironmentVariable("DICTIONARY_URL", dictionary.StandardOutput.ReadLine());
                StringWriter output = new StringWriter();
                Console.SetOut(output);
                Program.Main(new string[] { "Book", "zzzz" });
                Assert.Equal("Book: A set of printed pages bound together." + Environment.NewLine + "zzzz: no definition found" + Environment.NewLine, output.ToString());
            }
            finally
            {
                // The stub is killed in finally so it stops even when an assertion fails.
                dictionary.Kill();
            }
        }
    }
}
