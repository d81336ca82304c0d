using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace PrimeBookie
{
    public class ProgramTests
    {
        [Fact]
        public void ChannelOf128IsDarkAnd129IsLight()
        {
            Color color = Color.FromArgb(128, 129, 128);
            Color inverse = Color.FromArgb(129, 128, 129);
            Assert.Equal(new int[] { 1, 0, 1 }, new int[] { Program.GetRed(color), Program.GetGreen(color), Program.GetBlue(color) });
            Assert.Equal(new int[] { 0, 1, 0 }, new int[] { Program.GetRed(inverse), Program.GetGreen(inverse), Program.GetBlue(inverse) });
        }

        [Fact]
        public void OnlyExactWhiteAndBlackMatchWhateverTheAlpha()
        {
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
    }
}
