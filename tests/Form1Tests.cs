using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValviBex {
    // Form1 is run as the program runs it, hearing lines from standard input and speaking to
    // standard output through the System.Speech stand-in. The tests share both, so they run in
    // one class, one at a time.
    public class Form1Tests {
        const string Wake = "ja mein führer?";
        const string Farewell = "auf wiedersehen mein führer";

        public Form1Tests() {
            // The build copies commands.txt and sounds/ beside the tests.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        static string Spoken(string heard, Action start) {
            Console.SetIn(new StringReader(heard));
            StringWriter spoken = new StringWriter();
            Console.SetOut(spoken);
            start();
            return spoken.ToString();
        }

        static string Run(string heard) {
            return Spoken(heard, () => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
        }

        static string Lines(params string[] lines) {
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }

        [Fact]
        public void StartListensAndExitCloses() {
            Assert.Equal(Lines("", Wake, "hi", Wake, Farewell), Run("himmler\nhello\nhimmler\nexit\n"));
        }
    }
}
