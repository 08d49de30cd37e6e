/*
 * Drives Form1 through Spoken, which swaps standard input for the heard phrases and standard
 * output for a buffer, runs a start action and returns everything written. Run starts the program
 * through its entry point, while other tests build the form themselves to click its button or
 * watch it close. Lines builds the expected output, one utterance a line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValviBex {
    // Form1 is run as the program runs it, hearing lines from standard input and speaking to
    // standard output through the System.Speech stand-in. The tests share both, so they run in
    // one class, one at a time.
    public class Form1Tests {
        /// <summary>
        /// The expected reply each time the wake word is heard.
        /// </summary>
        const string Wake = "ja mein führer?";
        const string Farewell = "auf wiedersehen mein führer";

        public Form1Tests() {
            // The build copies commands.txt and sounds/ beside the tests.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Input is swapped before start runs so the recogniser reads these lines, and the buffer
        /// is read only after start returns, once the message loop has ended.
        /// </summary>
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
            // For example, Lines("a", "b") gives a, newline, b, newline, matching two WriteLine
            // calls.
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }

        [Fact]
        public void StartListensAndExitCloses() {
            Assert.Equal(Lines("", Wake, "hi", Wake, Farewell), Run("himmler\nhello\nhimmler\nexit\n"));
        }

        [Fact]
        public void SpeakSaysTheBoxOnceAClick() {
            string spoken = Spoken("himmler\nhello\nhimmler\nexit\n", () => {
                Form1 form = new Form1();
                form.Show();
                form.Controls["logTextBox"].Text = "guten tag";
                Button speak = (Button)form.Controls["button1"];
                speak.PerformClick();
                speak.PerformClick();
                Application.Run(form);
            });
            // The empty line comes before the clicked text, so it is written while the form is
            // built or shown.
            Assert.Equal(Lines("", "guten tag", "guten tag", Wake, "hi", Wake, Farewell), spoken);
        }

        [Fact]
        public void WakeWordAllowsOneCommand() {
            // The first hello comes before any wake word and the first how are you doing after the
            // wake word was used, so neither gets a reply.
            string heard = "hello\nhimmler\nhello\nhow are you doing\nhimmler\nhow are you doing\nhimmler\nexit\n";
            Assert.Equal(Lines("", Wake, "hi", Wake, "good, how about you", Wake, Farewell), Run(heard));
        }

        [Fact]
        public void ClipsPlayAndClearTheWakeWord() {
            string heard = "himmler\nmother russia\nhimmler\nno no\nhello\nhimmler\nexit\n";
            Assert.Equal(Lines("", Wake, "the anthem of the motherland", "communism is greater than capitalism",
                Wake, Wake, Farewell), Run(heard));
        }

        [Fact]
        public void ClosingCommands() {
            string spoken = Spoken("himmler\nclose program\nhimmler\nexit\n", () => {
                Form1 form = new Form1();
                form.FormClosed += (sender, e) => Console.WriteLine("closed");
                Application.Run(form);
            });
            // StartsWith leaves anything written after the form closes unchecked.
            Assert.StartsWith(Lines("", Wake, "closing program", "closed"), spoken);
            // Run returns only when Main does, so each of these phrases must end the program with
            // no exit heard.
            Assert.Equal(Lines("", Wake, Farewell), Run("himmler\nbye bye\n"));
            Assert.Equal(Lines("", Wake, Farewell), Run("himmler\nauf wiedersehen\n"));
        }

        [Fact]
        public void HearsOnlyCommandsTxtAndNeedsIt() {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Each test gets a new instance whose constructor resets the directory, so leaving it
            // here does not reach other tests.
            Environment.CurrentDirectory = folder;
            Assert.Throws<FileNotFoundException>(() => new Form1());
            File.WriteAllLines("commands.txt", new[] { "himmler", "exit" });
            // Hello is not in the file, so its hi is gone while the wake word stays set for exit.
            Assert.Equal(Lines("", Wake, Wake, Farewell), Run("himmler\nhello\nhimmler\nexit\n"));
            Directory.Delete(folder, true);
        }
    }
}
