// Stand-in for System.Speech, which Mono lacks, with only the types and members that Form1 uses.
// The voice writes what would be spoken to standard output, a line an utterance; standard input
// is the microphone, and each line read from it is a heard phrase.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis {
    public enum VoiceGender { Male }

    public class PromptBuilder {
        internal readonly StringBuilder text = new StringBuilder();

        public void AppendText(string textToSpeak) {
            text.Append(textToSpeak);
        }

        public void ClearContent() {
            text.Clear();
        }
    }

    public class SpeechSynthesizer {
        // There is one voice, so any hint selects it.
        public void SelectVoiceByHints(VoiceGender gender) {
        }

        public void Speak(string textToSpeak) {
            Console.WriteLine(textToSpeak);
        }

        public void Speak(PromptBuilder promptBuilder) {
            Speak(promptBuilder.text.ToString());
        }

        // Writing a line takes no time, so this returns at once, with the utterance in its turn.
        public void SpeakAsync(string textToSpeak) {
            Speak(textToSpeak);
        }
    }
}

namespace System.Speech.Recognition {
    public enum RecognizeMode { Multiple }

    public class Choices {
        internal readonly List<string> phrases = new List<string>();

        public void Add(params string[] phrases) {
            this.phrases.AddRange(phrases);
        }
    }

    public class GrammarBuilder {
        internal readonly List<string> phrases;

        public GrammarBuilder(Choices alternateChoices) {
            phrases = alternateChoices.phrases;
        }
    }

    public class Grammar {
        internal readonly List<string> phrases;

        public Grammar(GrammarBuilder builder) {
            phrases = builder.phrases;
        }
    }

    public class RecognitionResult {
        internal RecognitionResult(string text) {
            Text = text;
        }

        public string Text { get; }
    }

    public class SpeechRecognizedEventArgs : EventArgs {
        internal SpeechRecognizedEventArgs(RecognitionResult result) {
            Result = result;
        }

        public RecognitionResult Result { get; }
    }

    public class SpeechRecognitionEngine {
        readonly List<Grammar> grammars = new List<Grammar>();
        TextReader input;
        Thread listener;

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;

        public void RequestRecognizerUpdate() {
        }

        public void LoadGrammar(Grammar grammar) {
            lock (grammars) {
                grammars.Add(grammar);
            }
        }

        public void UnloadAllGrammars() {
            lock (grammars) {
                grammars.Clear();
            }
        }

        public void SetInputToDefaultAudioDevice() {
            input = Console.In;
        }

        // Listens on a background thread until the input ends, and raises SpeechRecognized on the
        // caller's synchronization context. Recognition stays on after that, as with a microphone, so
        // asked again, it throws, as the recogniser does.
        public void RecognizeAsync(RecognizeMode mode) {
            if (listener != null) {
                throw new InvalidOperationException("The recogniser is already recognising.");
            }
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            TextReader reader = input;
            listener = new Thread(() => {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    string phrase = Match(line.Trim());
                    if (phrase != null) {
                        operation.Post(Raise, phrase);
                    }
                }
                operation.OperationCompleted();
            });
            listener.IsBackground = true;
            listener.Start();
        }

        // The phrase of a loaded grammar that was heard, as the grammar has it, or null.
        string Match(string heard) {
            lock (grammars) {
                foreach (Grammar grammar in grammars) {
                    foreach (string phrase in grammar.phrases) {
                        if (string.Equals(phrase, heard, StringComparison.OrdinalIgnoreCase)) {
                            return phrase;
                        }
                    }
                }
            }
            return null;
        }

        void Raise(object phrase) {
            SpeechRecognized?.Invoke(this, new SpeechRecognizedEventArgs(new RecognitionResult((string)phrase)));
        }
    }
}
