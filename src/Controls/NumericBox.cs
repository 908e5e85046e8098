/*
 * Numeric text box that filters keystrokes and tidies its text when focus leaves. Each key message
 * goes through ProcessKeyEventArgs, which asks IsInputKey; that method casts the key to a char and
 * asks IsInputChar. A refused key-down also swallows the character message that follows it.
 * ProcessDialogKey passes only a few navigation keys on to dialog handling, and OnLeave strips
 * whatever the filtering let through.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace UECSLogicEditor.Controls
{

    public class NumericBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// マイナスを許可するかどうか
        /// </summary>
        public bool PermitMinus { get; set; }
        /// <summary>
        /// 小数点を許可するかどうか
        /// </summary>
        public bool PermitDecimal { get; set; }

        public NumericBox()
        {
            // With the IME off, keystrokes arrive as single key codes that the filter can judge.
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// 文字クラスならtrueを返す
        /// </summary>
        /// <param name="charCode"></param>
        /// <returns></returns>
        protected override bool IsInputChar(char charCode)
        {
            // charCode is a key code, not a typed character. '0' to '9' match D0 to D9 (48 to 57),
            // NumPad0 to NumPad9 are 96 to 105, and Left to Down are 37 to 40. For digits the
            // modifier must not be exactly Shift, so Shift+1 is refused.
            bool retflg = false;
            Keys modKey = Control.ModifierKeys;
            // 基本の入力判定
            // 数字キーまたはテンキーの数字キー（Shiftなし）
            if (modKey != Keys.Shift && ((charCode >= '0' && charCode <= '9') || (charCode >= (char)Keys.NumPad0 && charCode <= (char)Keys.NumPad9)))
            {
                retflg = true;
            }
            // 矢印キー
            else if (charCode >= (char)Keys.Left && charCode <= (char)Keys.Down)
            {
                retflg = true;
            }
            // BackSpace/./Enter
            else if (charCode == '\b' || charCode == '.' || charCode == '\r')
            {
                // As key codes these are Back (8), Enter (13) and, because '.' is 46, Delete. All
                // of them pass whatever PermitDecimal is.
                retflg = true;
            }

            // 「-」の判定
            if (PermitMinus)
            {
                if (modKey != Keys.Shift)
                {
                    // -キー/テンキーの-キー
                    if (charCode == (char)Keys.OemMinus || charCode == (char)Keys.Subtract)
                    {
                        // OemMinus (189) and Subtract (109) count only when PermitMinus is set.
                        retflg = true;
                    }
                }
            }

            // 「.」の判定
            if (PermitDecimal)
            {
                if (modKey != Keys.Shift)
                {
                    // テンキーの./.キー
                    if (charCode == (char)Keys.Decimal || charCode == (char)Keys.OemPeriod)
                    {
                        retflg = true;
                    }
                }
            }

            return retflg;
        }


        /*
        * keyDataをcharCodeにキャストすると、
        * アルファベットキーならchar値、
        * キーコード値なら生値(アルファベット以外の値)
        * になる
        */
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            // Casting to char keeps only the low 16 bits and drops the modifier flags. Ctrl+C
            // gives 'C' (67), which IsInputChar refuses, so the checks below allow the shortcut.
            bool retflg = IsInputChar((char)keyData);

            // TextBoxでも有効にするキー入力
            if (keyData == (Keys.Alt | Keys.F4))
            {
                retflg = true;
            }
            else if (keyData == (Keys.Control | Keys.A))
            {
                retflg = true;
            }
            else if (keyData == (Keys.Control | Keys.C))
            {
                retflg = true;
            }
            else if (keyData == (Keys.Control | Keys.V))
            {
                retflg = true;
            }
            else if (keyData == (Keys.Control | Keys.X))
            {
                retflg = true;
            }

            return retflg;
        }

        /// <summary>
        /// Whether the last key-down was refused by the filter; its character message is dropped.
        /// </summary>
        private bool KeyRejected;

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            const int WM_KEYDOWN = 0x0100, WM_CHAR = 0x0102;
            bool retflg = false;
            int vCode = (int)m.WParam;
            int modKey = (int)ModifierKeys;
            Keys keyData = (Keys)(vCode | modKey);

            // 入力データチェック
            // WParam is a virtual-key code only on key-down, so the filter decides there. The
            // character of a refused key is marked handled, and default processing inserts nothing.
            bool accepted = this.IsInputKey(keyData);
            // Example: pressing A sets KeyRejected on key-down, and the following WM_CHAR for 'a'
            // returns true, so no letter is inserted.
            if (m.Msg == WM_KEYDOWN) KeyRejected = !accepted;
            if (m.Msg == WM_CHAR && KeyRejected)
            {
                retflg = true;
            }
            else if (accepted)
            {
                // Any other message whose code passes the filter gets the TextBox's normal
                // handling. A message that fails the filter, and is not a swallowed character,
                // returns false.
                retflg = base.ProcessKeyEventArgs(ref m);
            }

            return retflg;
        }

        /// <summary>
        /// キー入力メッセージをプロセスメッセージに変換
        /// 文字判定の前
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Alt chords return false. Tab, Shift+Tab, Back, Escape and Alt alone go to the base
            // dialog handling, and every other key returns false without it.
            bool retflg = true;

            if (Control.ModifierKeys == Keys.Alt)
            {
                retflg = false;
            }
            else if (keyData == Keys.Alt) { }
            else if (keyData == Keys.Tab) { }
            else if (keyData == Keys.Back) { }
            else if (keyData == (Keys.Shift | Keys.Tab)) { }
            else if (keyData == Keys.Escape) { }
            else
            {
                retflg = false;
            }

            if (retflg)
            {
                retflg = base.ProcessDialogKey(keyData);
            }

            return retflg;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // 数字と（マイナス）（小数点）以外の文字を空文字に置き換える
            // 数字または（マイナス）の後ろの（マイナス）を空文字に置き換える
            //「.」が2つ以上ある場合は、すべての「.」を空文字に置き換える
            this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"[^0-9.-]", string.Empty);
            // Example: "1-2..3a" becomes "1-2..3", then "12..3" because that minus follows a
            // digit, then "123" because two dots remain. A lone leading minus, as in "-5",
            // survives. PermitMinus and PermitDecimal are not consulted here.
            this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"(?<=[\d-])-", string.Empty);
            if ((this.Text.Length - this.Text.Replace(".", "").Length) > 1)
            {
                this.Text = System.Text.RegularExpressions.Regex.Replace(this.Text, @"[.]", string.Empty);
            }
        }
    }
}
