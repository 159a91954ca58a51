/*
 * Text watcher that removes chosen characters from an editable after each change. The constructor
 * is private, so the only instance available is the newline remover from the factory.
 * AfterTextChanged walks the text from the end to the start and deletes each disabled character in
 * place.
 */
using System;
using System.Linq;
using Android.Text;
using Java.Lang;

namespace Events.Android.Utils
{
    public sealed class EditTextDisableCharacters : Java.Lang.Object, ITextWatcher, INoCopySpan
    {
        private readonly char[] _disabledChars;

        private EditTextDisableCharacters(params char[] disabledChars)
        {
            this._disabledChars = disabledChars;
        }

        public static ITextWatcher CreateNewLineDisabledListener()
        {
            return new EditTextDisableCharacters ('\n');
        }

        void ITextWatcher.AfterTextChanged(IEditable s)
        {
            // Example: for "a\nb" (length 3), i = 3 keeps 'b'. At i = 2 it finds '\n' and deletes
            // it, giving "ab". i then becomes min(1, 2) = 1, 'a' is kept, and the loop ends at 0.
            for (int i = s.Length(); i > 0; i = System.Math.Min(i - 1, s.Length()))
            {
                char currentValue = s.SubSequenceFormatted(i - 1, i).ToString()[0];
                if (_disabledChars.Any((char c) => c == currentValue))
                {
                    // Replace on the editable triggers AfterTextChanged again. That nested pass
                    // may strip earlier characters too, so the index is kept within the new length.
                    s.Replace(i - 1, i, string.Empty);
                }
            }
        } 
        void ITextWatcher.BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }
        void ITextWatcher.OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
