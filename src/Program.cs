/*
 * Prints a dictionary definition for each command-line argument. Main wraps the arguments in a
 * Page and passes them through FontLineInfo.GetEnglishWords. For each word it sends a blocking GET
 * to the base URL plus the URL-encoded word, maps the JSON reply onto HTTPResponseBody, Meaning
 * and Def, and copies the first definition into a Definition for printing. The static color
 * helpers test RGB channels against fixed thresholds, and the other nested classes hold only
 * properties apart from that word pass-through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Web;

namespace PrimeBookie
{
    class Program
    {
        /// <summary>
        /// Returns 1 when the red channel is 128 or less and 0 otherwise, so R=128 gives 1 and
        /// R=129 gives 0; GetGreen and GetBlue apply the same cutoff to their own channels.
        /// </summary>
        public static int GetRed(Color clr)
        {
            return ((clr.R <= 128) ? 1 : 0);
        }
        public static int GetGreen(Color clr)
        {
            return ((clr.G <= 128) ? 1 : 0);
        }
        public static int GetBlue(Color clr)
        {
            return ((clr.B <= 128) ? 1 : 0);
        }
        /// <summary>
        /// Requires an exact match on all three channels, so (255,255,254) is not white; alpha is
        /// ignored here and in IsBlack.
        /// </summary>
        public static bool IsWhite(Color clr)
        {
            return clr.R == 255 && clr.B == 255 && clr.G == 255;
        }
        public static bool IsBlack(Color clr)
        {
            return clr.R == 0 && clr.B == 0 && clr.G == 0;
        }
        /// <summary>
        /// Looks up the words given on the command line in the online dictionary at DICTIONARY_URL
        /// and prints the first definition of each.
        /// </summary>
        public static void Main(string[] args)
        {
            Page page = new Page { words = new List<string>(args) };
            // When the environment variable is set it replaces the default base; the word is
            // appended with no separator, so the base must end with one.
            string url = Environment.GetEnvironmentVariable("DICTIONARY_URL") ?? "https://api.dictionaryapi.dev/api/v2/entries/en/";
            HttpClient client = new HttpClient();
            foreach (string word in FontLineInfo.GetEnglishWords(page.words))
            {
                // Result blocks until the response arrives; a non-success status prints a message
                // and moves on to the next word instead of throwing.
                HttpResponseMessage response = client.GetAsync(url + HttpUtility.UrlEncode(word)).Result;
                if (!response.IsSuccessStatusCode)
                {
                    Console.WriteLine(word + ": no definition found");
                    continue;
                }
                // Only the first entry, first meaning and first definition are used; an empty list
                // at any of those levels makes the indexing throw.
                List<HTTPResponseBody> entries = JsonSerializer.Deserialize<List<HTTPResponseBody>>(response.Content.ReadAsStringAsync().Result);
                Definition definition = new Definition { word = word, def = entries[0].meanings[0].definitions[0].definition };
                Console.WriteLine(definition.word + ": " + definition.def);
            }
        }

        public class CharacterInfo
        {
            public List<Dictionary<string, int>> Lines { get; set; }
            public int width { get; set; }
            public int character_int { get; set; }
        }
        public class Line
        {
            public int x { get; set; }
            public int y { get; set; }
            public int height {get; set; }
            public int letter { get; set; }
        }
        public class LetterRepresentation
        {
            public List<Line> Lines { get; set; }
            public int width { get; set; }
            public int character_int { get; set; }
        }
        public class Definition
        {
            public string word { get; set; }
            public string def { get; set; }
        }
        public class Meaning
        {
            public List<Def> definitions { get; set; }
        }
        public class Def
        {
            public string definition { get; set; }
        }
        public class HTTPResponseBody
        {
            public List<Meaning> meanings { get; set; }
        }
        public class Page
        {
            public List<string> words { get; set; }
        }
        public class FontCharInfo
        {
            public int width { get; set; }
            public int character_int { get; set; }
            public int height { get; set; }
        }
        public class FontLineInfo
        {
            public int x { get; set; }
            public int y { get; set; }
            public int width { get; set; }
            public int height { get; set; }
            public int letter { get; set; }

            /// <summary>
            /// Returns the same list unchanged, so every argument is looked up in order.
            /// </summary>
            public static List<string> GetEnglishWords(List<string> words)
            {
                return words;
            }
            private class TestData
            {
                public List<Dictionary<String, int>> Lines { get;set; }
            }
        }
    }
}
