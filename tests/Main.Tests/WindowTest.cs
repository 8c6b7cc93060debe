using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main.Tests
{
    /// <summary>
    /// Drives the windows as a user does: a registry and cameras of the test's own, and a watcher
    /// that answers each dialog or message box while the window waits for it.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        static WindowTest()
        {
            // Mono keeps LocalMachine here, so the tests never touch this machine's own options.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH",
                Path.Combine(Path.GetTempPath(), "main-tests-registry-" + Process.GetCurrentProcess().Id));
        }

        protected readonly string Dir;
        /// <summary>The save folder the tests set; the windows save into it as "Save\name".</summary>
        protected readonly string Save;
        /// <summary>The texts of the message boxes the watcher closed.</summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>Each dialog the watcher met; the handler may answer it, else it is cancelled.</summary>
        protected readonly List<Form> Dialogs = new List<Form>();
        protected Action<Form> OnDialog;
        private readonly Timer watcher = new Timer();
        private readonly List<Form> windows = new List<Form>();

        protected WindowTest()
        {
            Dir = Path.Combine(Path.GetTempPath(), "main-tests-" + Guid.NewGuid().ToString("N"));
            Save = Path.Combine(Dir, "save");
            Directory.CreateDirectory(Save);
            Registry.LocalMachine.DeleteSubKeyTree(Options, false);
            Registry.LocalMachine.DeleteSubKeyTree(Licensing, false);
            Environment.SetEnvironmentVariable("CAMERA_DIR", Path.Combine(Dir, "cameras"));
            watcher.Interval = 100;
            watcher.Tick += Watch;
            watcher.Start();
        }

        private void Watch(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (!form.Modal || Dialogs.Contains(form))
                    continue;
                Dialogs.Add(form);
                // Answered from the dialog's own loop, so that a message box it opens is seen too.
                form.BeginInvoke((MethodInvoker)delegate { Answer(form); });
            }
        }

        private void Answer(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                Messages.Add((string)text.GetValue(form));
            else if (OnDialog != null)
                OnDialog(form);
            if (form.Visible && form.DialogResult == DialogResult.None)
                form.Close();
        }

        /// <summary>Calls a window's event handler that no control of its can be clicked for here.</summary>
        protected static void Call(object owner, string handler, params object[] args)
        {
            try
            {
                owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Dispose()
        {
            foreach (Form window in windows)
            {
                window.Close();
                window.Dispose();
            }
            Pump(300);
            watcher.Dispose();
            Directory.Delete(Dir, true);
        }

        /// <summary>Shows a window the way Program.Main does, and closes it after the test.</summary>
        protected T Open<T>(Func<T> create) where T : Form
        {
            T window = create();
            windows.Add(window);
            window.Show();
            Pump(200);
            return window;
        }

        /// <summary>A camera of the camera stand-in: a folder with one image a colour.</summary>
        protected void Camera(string name, params Color[] frames)
        {
            string folder = Path.Combine(Dir, "cameras", name);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < frames.Length; i++)
                using (Bitmap frame = new Bitmap(320, 240))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                        g.Clear(frames[i]);
                    frame.Save(Path.Combine(folder, i + ".png"), ImageFormat.Png);
                }
        }

        protected const string Options = @"SOFTWARE\ObleRo\LAN";
        protected const string Licensing = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";

        protected static void Option(string name, string value, string subKey = Options)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
                key.SetValue(name, value);
        }

        protected static string GetOption(string name, string subKey = Options)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
                return (string)key.GetValue(name);
        }

        protected static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds; false after the time is up.</summary>
        protected static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>A control or field of a window, by the name its designer gave it.</summary>
        protected static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static void Click(object owner, string name)
        {
            object control = Get<object>(owner, name);
            if (control is MenuItem)
                ((MenuItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The colour at the middle of an image.</summary>
        protected static Color Middle(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);
        }
    }
}
