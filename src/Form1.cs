/*
 * Runs a voice-command loop. At construction and on each button click, Start_Up loads the phrases
 * in commands.txt as the recognizer's grammar, starts continuous recognition on the default
 * microphone once, and reads the log box text aloud. Each recognized phrase reaches
 * Sr_SpeechRecognized. The wake phrase sets wake, and while wake is true, known phrases speak a
 * reply, play a WAV from the sounds folder, or close the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Media;

namespace ValviBex {
    public partial class Form1 : Form {
        SpeechSynthesizer synthesizer = new SpeechSynthesizer();
        SpeechRecognitionEngine sr = new SpeechRecognitionEngine();
        PromptBuilder prompt = new PromptBuilder();

        /// <summary>
        /// Gate for commands: set by the wake phrase and cleared by Say and by most sound branches,
        /// so each command normally needs a fresh wake phrase.
        /// </summary>
        public bool wake = false;
        /// <summary>
        /// Records that recognition has already been started, so later calls to Start_Up only swap
        /// the grammar.
        /// </summary>
        bool listening = false;

        SoundPlayer player;
        /// <summary>
        /// Relative path, resolved against the process's current directory rather than the
        /// executable's folder.
        /// </summary>
        string soundPath = @".\sounds\";

        public Form1() {
            this.InitializeComponent();
            Start_Up();
        }

        private void button1_Click(object sender, EventArgs e) {
            Start_Up();
        }

        private void Start_Up() {
            synthesizer.SelectVoiceByHints(VoiceGender.Male);
            Choices choices = new Choices();
            // Each line becomes one exact phrase to match. This read sits outside the try, so a
            // missing file throws out of Start_Up and, on first run, out of the constructor.
            string[] commands = File.ReadAllLines(@".\commands.txt");
            choices.Add(commands);
            Grammar grammar = new Grammar(new GrammarBuilder(choices));
            try {
                sr.RequestRecognizerUpdate();
                // A click reloads commands.txt in place of the grammar loaded before.
                sr.UnloadAllGrammars();
                sr.LoadGrammar(grammar);
                // Removing before adding keeps a single subscription across repeated clicks;
                // otherwise every reply would fire once per click.
                sr.SpeechRecognized -= Sr_SpeechRecognized;
                sr.SpeechRecognized += Sr_SpeechRecognized;
                // The recognizer throws if started again while it listens, so it is started once.
                if (!listening) {
                    sr.SetInputToDefaultAudioDevice();
                    sr.RecognizeAsync(RecognizeMode.Multiple);
                    listening = true;
                }
            }
            catch (Exception) {
                // Any failure in loading or starting recognition returns early, so the log text is
                // not spoken.
                return;
            }
            // The prompt object is reused, so it is cleared to keep earlier text from being spoken
            // again; Speak blocks until speech ends.
            prompt.ClearContent();
            prompt.AppendText(logTextBox.Text);
            synthesizer.Speak(prompt);
        }

        public void Say(String phrase) {
            // Speaks without waiting, so the handler returns at once and only then closes the wake
            // window.
            synthesizer.SpeakAsync(phrase);
            wake = false;
        }

        private void Sr_SpeechRecognized(object sender, SpeechRecognizedEventArgs se) {
            string word = se.Result.Text;
            if (word == "himmler") {
                synthesizer.Speak("ja mein führer?");
                wake = true;
            }
            // When the utterance is the wake phrase itself, it falls to default and leaves wake
            // true for the next phrase. For example, the wake phrase followed by "hello" replies
            // "hi" and clears wake, so a second "hello" is ignored.
            if (wake == true && word != null) {
                switch (word) {
                    case "hello":
                        Say("hi");
                        break;
                    case "how are you doing":
                        Say("good, how about you");
                        break;
                    case "mother russia":
                        synthesizer.Speak("the anthem of the motherland");
                        player = new SoundPlayer(soundPath + "ussr.wav");
                        // PlaySync blocks the handler until the WAV finishes, and only then is
                        // wake cleared.
                        player.PlaySync();
                        synthesizer.Speak("communism is greater than capitalism");
                        wake = false;
                        break;
                    case "no no":
                        player = new SoundPlayer(soundPath + "no_no.wav");
                        player.PlaySync();
                        wake = false;
                        break;
                    case "oh my god":
                        player = new SoundPlayer(soundPath + "oh_my.wav");
                        player.PlaySync();
                        wake = false;
                        break;
                    case "mission impossible":
                        player = new SoundPlayer(soundPath + "mission_impossible.wav");
                        player.PlaySync();
                        wake = false;
                        break;
                    case "noice":
                        player = new SoundPlayer(soundPath + "noice.wav");
                        player.PlaySync();
                        wake = false;
                        break;
                    case "close program":
                        Say("closing program");
                        this.Close();
                        break;
                    case "bye bye":
                        synthesizer.Speak("auf wiedersehen mein führer");
                        player = new SoundPlayer(soundPath + "shutdown.wav");
                        player.PlaySync();
                        this.Close();
                        break;
                    case "auf wiedersehen":
                        synthesizer.Speak("auf wiedersehen mein führer");
                        player = new SoundPlayer(soundPath + "auf_wiedersehen.wav");
                        // Hiding first makes the window vanish while the blocking playback runs,
                        // before Close.
                        this.Hide();
                        player.PlaySync();
                        this.Close();
                        break;
                    case "exit":
                        synthesizer.Speak("auf wiedersehen mein führer");
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
