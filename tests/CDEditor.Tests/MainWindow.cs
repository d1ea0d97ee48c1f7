using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CDEditor;

namespace CDEditor.Tests
{
    /// <summary>Opens the program's main window and drives its handlers as a user's clicks would.</summary>
    internal sealed class MainWindow : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly frmMain Form = new frmMain();

        public MainWindow()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmMain).GetField(field, Private).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(frmMain).GetField(field, Private).SetValue(Form, value);
        }

        public object Call(string method, params object[] arguments)
        {
            return typeof(frmMain).GetMethod(method, Private).Invoke(Form, arguments);
        }

        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        public void ClickToolBar(string handler, string button)
        {
            Call(handler, Form, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(button)));
        }

        /// <summary>Answers the next modal window that matches with answer, once it is open.</summary>
        public static void AnswerDialog(Predicate<Form> matches, Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open.Modal && matches(open))
                    {
                        timer.Stop();
                        answer(open);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box captioned caption with answer, handing its text to seen.</summary>
        public static void AnswerMessage(string caption, DialogResult answer, Action<string> seen)
        {
            AnswerDialog(form => form.Text == caption && form.GetType().Name == "MessageBoxForm", delegate(Form box)
            {
                seen((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                box.DialogResult = answer;
            });
        }

        /// <summary>Types path into the next file dialog's file name box and accepts it.</summary>
        public static void AnswerFileDialog(string path)
        {
            // Mono's file dialog shows the Desktop where the folder it showed last is gone (each
            // test deletes its own), and takes no file there unless that folder exists.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            AnswerDialog(form => form.GetType().Name == "DialogForm", delegate(Form dialog)
            {
                ComboBox fileName = null;
                foreach (Control control in All(dialog))
                    if (control.GetType() == typeof(ComboBox) && (fileName == null || control.Top < fileName.Top))
                        fileName = (ComboBox)control;
                fileName.Text = path;
                dialog.AcceptButton.PerformClick();
            });
        }

        /// <summary>Presses and lets go of the left mouse button at point in control.</summary>
        public static void ClickAt(Control control, System.Drawing.Point point)
        {
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(control, new object[] { press });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(control, new object[] { press });
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                    yield return grandchild;
            }
        }

        public void Dispose()
        {
            Set("currentFileDirty", false);
            Form.Close();
            Form.Dispose();
        }
    }
}
