/*
 * An IPv4 entry box built from four borderless text boxes of up to three characters, laid side by
 * side with dot labels between them. Each field filters its keystrokes so only digits and control
 * keys reach the text, and a typed dot moves focus to the next field. The IPv4 property joins or
 * splits the four field texts as one dotted string, while the IPv4FieldN properties read and write
 * one field each.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Window.Controls
{
    /// <summary>IPv4 地址输入框：四个数字段，段间以点分隔</summary>
    public class IPCtrl : UserControl
    {
        private readonly TextBox[] _fields = new TextBox[4];

        public IPCtrl()
        {
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.MaxLength = 3;
                box.TextAlign = HorizontalAlignment.Center;
                box.Width = 28;
                // Fields start every 36 pixels and are 28 wide, so field 1 spans x 40 to 68 and
                // its dot sits at 68; the last field ends at 140, inside the 150-pixel width.
                box.Location = new Point(4 + i * 36, 3);
                box.KeyPress += event_field_KeyPress;
                _fields[i] = box;
                Controls.Add(box);
                if (i < 3)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.AutoSize = true;
                    dot.BackColor = Color.Transparent;
                    dot.Location = new Point(32 + i * 36, 3);
                    Controls.Add(dot);
                }
            }
            Size = new Size(150, 23);
        }

        /// <summary>全部为空时为 ""，否则为 "a.b.c.d"</summary>
        public string IPv4
        {
            get
            {
                // Only an all-empty control yields ""; a partly filled one is still joined, so
                // "10", "", "", "5" gives "10...5".
                if (_fields[0].Text == "" && _fields[1].Text == "" && _fields[2].Text == "" && _fields[3].Text == "")
                    return "";
                return string.Join(".", _fields[0].Text, _fields[1].Text, _fields[2].Text, _fields[3].Text);
            }
            set
            {
                // Null becomes "", which splits into one empty part, so every field is cleared;
                // parts past the fourth are dropped and missing ones become empty.
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                    _fields[i].Text = i < parts.Length ? parts[i] : "";
            }
        }

        public string IPv4Field1 { get { return _fields[0].Text; } set { _fields[0].Text = value; } }
        public string IPv4Field2 { get { return _fields[1].Text; } set { _fields[1].Text = value; } }
        public string IPv4Field3 { get { return _fields[2].Text; } set { _fields[2].Text = value; } }
        public string IPv4Field4 { get { return _fields[3].Text; } set { _fields[3].Text = value; } }

        //只接受数字，输入点时跳到下一段
        private void event_field_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace must pass or a field could not be edited; any
            // other key is swallowed.
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)) return;
            e.Handled = true;
            int index = System.Array.IndexOf(_fields, sender);
            // In the last field a dot is swallowed without moving focus.
            if (e.KeyChar == '.' && index < 3) _fields[index + 1].Focus();
        }

        /// <summary>焦点落在第一段</summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the control itself is passed on to the first field, where typing can
            // start.
            _fields[0].Focus();
        }
    }
}
