using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PdfEditer.Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does, pumps its messages and answers its modal
    /// dialogs the way a user would.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "PdfEditerTests");
        /// <summary>The licence file that MainForm.Init reads.</summary>
        public static readonly string Htlib = Path.Combine(Dir, "config", "Htlib");
        static readonly List<Func<bool>> answers = new List<Func<bool>>();
        static Timer timer;
        static MainForm current;

        static Ui()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Htlib));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetDirectoryName(Htlib));
        }

        /// <summary>
        /// Opens the main window; the Htlib file holds an unregistered line, as after a first start
        /// (false: no Htlib file; null: the file is left as it is).
        /// </summary>
        public static MainForm Start(bool? withHtlib = true)
        {
            Stop();
            if (withHtlib == true) File.WriteAllText(Htlib, "unregistered\n");
            if (withHtlib == false) File.Delete(Htlib);
            MainForm f = current = new MainForm();
            f.Show();
            if (!f.IsDisposed) Idle(f);
            return f;
        }

        /// <summary>
        /// Closes the window and finalizes what it leaves while the display is still open: Mono's
        /// finalizers for double buffers fail fatally when they are left to the process exit.
        /// </summary>
        public static void Stop()
        {
            if (current != null && !current.IsDisposed) current.Dispose();
            Pump(20);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Pumps until the form's background worker has finished, and once more after.</summary>
        public static void Idle(MainForm f)
        {
            BackgroundWorker bw = Get<BackgroundWorker>(f, "bgWork");
            DateTime end = DateTime.Now.AddSeconds(60);
            do Pump(20); while (bw.IsBusy && DateTime.Now < end);
            Pump(100);
            Assert.False(bw.IsBusy, "the background worker did not finish");
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        public static void Click(MainForm f, string item)
        {
            Get<ToolStripItem>(f, item).PerformClick();
        }

        /// <summary>
        /// A press, moves and a release on the page editor, in its own coordinates.
        /// </summary>
        public static void Drag(params System.Drawing.Point[] path)
        {
            PageEditCtl pc = Get<PageEditCtl>(Pool.EditerCtl, "pcCur");
            Call(pc, "pbMap_MouseDown", null, Mouse(path[0]));
            for (int i = 1; i < path.Length; i++) Call(pc, "pbMap_MouseMove", null, Mouse(path[i]));
            Call(pc, "pbMap_MouseUp", null, Mouse(path[path.Length - 1]));
            Pump(50);
        }

        static MouseEventArgs Mouse(System.Drawing.Point p)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
        }

        /// <summary>
        /// Answers the next modal form that matches; answers are taken in the order they are given.
        /// A modal form that no answer waits for is cancelled, so a failing test does not hang.
        /// </summary>
        public static void Answer(Func<Form, bool> which, Action<Form> answer)
        {
            answers.Add(() =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && which(x));
                if (d == null) return false;
                // Answered once the tick is over: a dialog that the answer opens needs the timer too.
                d.BeginInvoke(new MethodInvoker(() => answer(d)));
                return true;
            });
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (answers.Count == 0)
                        foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToList())
                            d.DialogResult = DialogResult.Cancel;
                    else if (answers[0]()) answers.RemoveAt(0);
                };
                timer.Start();
            }
        }

        /// <summary>Answers a message box with the given button, and records its text.</summary>
        public static void AnswerBox(DialogResult button, List<string> seen = null)
        {
            Answer(d => d.GetType().Name == "MessageBoxForm", d =>
            {
                if (seen != null) seen.Add(d.Text + "|" + Get<string>(d, "msgbox_text"));
                d.DialogResult = button;
            });
        }

        /// <summary>Types a path into an open or save file dialog and presses its button.</summary>
        public static void AnswerFile(string path)
        {
            Answer(d => All(d).OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown), d =>
            {
                All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(d).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>
        /// Writes a PDF with the given number of pages of w x h points, each with a line of text;
        /// rotate, when not 0, is set as the /Rotate of the first page.
        /// </summary>
        public static string MakePdf(string name, int pages, float w, float h, int rotate = 0)
        {
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, name);
            MemoryStream ms = new MemoryStream();
            Document doc = new Document(new Rectangle(w, h));
            PdfWriter.GetInstance(doc, ms);
            doc.Open();
            for (int i = 1; i <= pages; i++)
            {
                if (i > 1) doc.NewPage();
                doc.Add(new Paragraph("Page " + i));
            }
            doc.Close();
            PdfReader reader = new PdfReader(ms.ToArray());
            if (rotate != 0) reader.GetPageN(1).Put(PdfName.Rotate, new PdfNumber(rotate));
            using (FileStream fs = new FileStream(file, FileMode.Create))
                new PdfStamper(reader, fs).Close();
            return file;
        }

        /// <summary>Opens a PDF as the background worker's case 1 does.</summary>
        public static void Open(MainForm f, string file)
        {
            AnswerFile(file);
            Click(f, "tsbtOpen");
            Idle(f);
        }
    }
}
