using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMRHisCustom.Tests
{
    /// <summary>
    /// Answers the message boxes and dialogs that open while it lives, in order, as a user would;
    /// a box with no answer left gets OK. The texts of the message boxes are kept. Only the
    /// innermost one answers, and not the forms open before it; on disposal it closes what it
    /// answered and is still open.
    /// </summary>
    public sealed class Answers : IDisposable
    {
        private static Answers current;
        private readonly Answers outer;
        private readonly Queue<Action<Form>> answers;
        private readonly List<Form> seen = new List<Form>();
        private readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        public Answers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            outer = current;
            current = this;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            if (current != this) return;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || seen.Contains(form) || before.Contains(form) || !Ui.All<Button>(form).Any()) continue;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) Messages.Add((string)text.GetValue(form));
                (answers.Count > 0 ? answers.Dequeue() : Press("OK"))(form);
            }
        }

        /// <summary>Presses the button with this text.</summary>
        public static Action<Form> Press(string button)
        {
            return form => Ui.All<Button>(form).First(b => b.Text == button).PerformClick();
        }

        public void Dispose()
        {
            timer.Dispose();
            current = outer;
            foreach (Form form in seen)
                if (!form.IsDisposed) form.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>Lets the window's events run for a while.</summary>
        public static void Pump(int milliseconds = 100)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < until);
        }

        /// <summary>A designer field of a form or control (its controls, views and columns).</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T inner in All<T>(child)) yield return inner;
            }
        }

        /// <summary>A key pressed in a control, as the control receives it.</summary>
        public static void Key(Control control, Keys key)
        {
            control.Focus();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
            Pump(20);
        }

        public static void KeyChar(Control control, char keyChar)
        {
            control.Focus();
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs(keyChar) });
            Pump(20);
        }

        /// <summary>Characters typed into a control, each as the message the keyboard sends.</summary>
        public static void Type(Control control, string text)
        {
            control.Focus();
            foreach (char keyChar in text)
            {
                object[] message = { Message.Create(control.Handle, 0x0102, (IntPtr)keyChar, IntPtr.Zero) };
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, message);
            }
            Pump(20);
        }

        /// <summary>Calls a control's own event method (OnDoubleClick, OnCellClick, ...), as the user's action does.</summary>
        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump(20);
        }

        public static void Click(Control button)
        {
            ((Button)button).PerformClick();
            Pump(20);
        }
    }
}
