/*
 * Drives a CalteviaNumericBox subclass by passing raw key and paste messages straight to WndProc,
 * then checks the text that is left.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZenneLin;

namespace TALDENO.Tests
{
    /// <summary>
    /// The numeric box's key (WM_CHAR) and paste (WM_PASTE) filter, fed the messages a user's
    /// typing and pasting give it.
    /// </summary>
    public class CalteviaNumericBoxTests
    {
        private sealed class Box : CalteviaNumericBox
        {
            public Box Type(string keys)
            {
                foreach (char c in keys) Send(0x102, c);
                return this;
            }

            public Box PasteText(string text)
            {
                // The paste message takes its text from the clipboard, so the text is placed there
                // first.
                Clipboard.SetText(text);
                Send(0x302, 0);
                return this;
            }

            private void Send(int msg, int wParam)
            {
                // Reading Handle creates the window if it does not exist yet, so the message has a
                // real target; each character goes in wParam.
                Message m = Message.Create(Handle, msg, (IntPtr)wParam, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        [Fact]
        public void KeysPassDigitsAndHexLettersOnlyWithAllowHex()
        {
            // Without AllowHex only digits pass. With it, a-f and A-F also pass, while g, x, minus
            // and dot are still refused.
            Assert.Equal("09", new Box().Type("0g9a-f.AxF").Text);
            Assert.Equal("09afAF", new Box { AllowHex = true }.Type("0g9a-f.AxF").Text);
        }

        [Fact]
        public void OneDotAndOneMinusPassWhenAllowed()
        {
            // The second minus and the second dot are refused, so typing -1.-5. leaves -1.5.
            Assert.Equal("-1.5", new Box { AllowDot = true, AllowMinus = true }.Type("-1.-5.").Text);
        }

        [Fact]
        public void TypingPastMaxValueGivesMaxValue()
        {
            // Typing 125 gives 12 and then 125, which is above 100, so the text becomes 100; 2.6
            // against a maximum of 2.5 works the same way.
            Assert.Equal("100", new Box { MaxValue = "100" }.Type("125").Text);
            Assert.Equal("2.5", new Box { MaxValue = "2.5", AllowDot = true }.Type("2.6").Text);
        }

        [Fact]
        public void TypingPastAnIntGivesMaxValue()
        {
            Assert.Equal("2147483647", new Box { MaxValue = "2147483647" }.Type("9999999999").Text);
        }

        [Fact]
        public void PasteKeepsTheDigitsBeforeTheFirstOtherCharacter()
        {
            Assert.Equal("45", new Box().PasteText("45x6").Text);
        }

        [Fact]
        public void PasteWithASecondDotIsDropped()
        {
            Assert.Equal("1.", new Box { AllowDot = true }.Type("1.").PasteText("5.5").Text);
        }
    }
}
