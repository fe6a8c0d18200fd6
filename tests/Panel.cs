using System.Collections;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;

namespace Tests
{
    /// <summary>
    /// One tab's panel form: selects a row of its command list, fills the row's form by control
    /// name and runs it with the panel's own Send button, as a user does.
    /// </summary>
    public class Panel
    {
        private readonly App app;
        public readonly Form Form;

        public Panel(App app, string panelName)
        {
            this.app = app;
            Form = app.Do(() => (Form)App.Find(app.Form, panelName).Controls[0]);
        }

        /// <summary>Brings the tab to the front, as buttons on a hidden tab do not click.</summary>
        private void Show()
        {
            app.Do(() => App.ShowTab(Form));
        }

        public int Index(string row)
        {
            return app.Do(() => ((CheckedListBox)App.Find(Form, "checkedListBox_ListCmd")).Items.Cast<string>().ToList().IndexOf(row));
        }

        /// <summary>Selects the row and returns its form, as the panel shows it.</summary>
        public Form Select(string row)
        {
            int index = Index(row);
            return app.Do(() =>
            {
                ((CheckedListBox)App.Find(Form, "checkedListBox_ListCmd")).SelectedIndex = index;
                return ((ClassAstCmd)((ArrayList)App.Field(Form, "Al_AstCmd"))[index]).FormCmd;
            });
        }

        /// <summary>Sets controls by name: text for boxes, an index for combo boxes, a flag for check boxes.</summary>
        public void Fill(Form form, object[] settings)
        {
            app.Do(() =>
            {
                for (int i = 0; i < settings.Length; i += 2)
                {
                    Control c = App.Find(form, (string)settings[i]);
                    if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)settings[i + 1];
                    else if (c is CheckBox) ((CheckBox)c).Checked = (bool)settings[i + 1];
                    else if (c is RadioButton) ((RadioButton)c).Checked = (bool)settings[i + 1];
                    else c.Text = (string)settings[i + 1];
                }
            });
        }

        /// <summary>Runs a row with the Send button and returns what its response box shows.</summary>
        public string Run(string row, params object[] settings)
        {
            Form form = Select(row);
            Fill(form, settings);
            Show();
            app.Do(() => ((Button)App.Find(Form, "button_StartSendSingleCmd")).PerformClick());
            return app.Do(() => App.Find(form, "richTextBox_Resp").Text);
        }

        /// <summary>Checks the given rows only and runs them with Start Send Multi Cmd.</summary>
        public void RunChecked(params string[] rows)
        {
            int[] indexes = rows.Select(Index).ToArray();
            Show();
            app.Do(() =>
            {
                CheckedListBox list = (CheckedListBox)App.Find(Form, "checkedListBox_ListCmd");
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, indexes.Contains(i));
                ((Button)App.Find(Form, "button_StartSendMultiCmd")).PerformClick();
                for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, false);
            });
        }

        public string Response(string row)
        {
            Form form = Select(row);
            return app.Do(() => App.Find(form, "richTextBox_Resp").Text);
        }

        public void Click(string button)
        {
            Show();
            app.Do(() => ((Button)App.Find(Form, button)).PerformClick());
        }
    }
}
