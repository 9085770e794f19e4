using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OBVIRIX.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBVIRIX.Tests
{
    /// <summary>
    /// A fresh lilun.dat beside the test assembly, made from the schema that ships with the
    /// program, and applicants entered through the registration form.
    /// </summary>
    internal static class Db
    {
        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static void Fresh()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            File.Delete(Path.Combine(Dir, "lilun.dat"));
            string sql = Regex.Replace(File.ReadAllText(Path.Combine(Dir, "lilun.sql")), "^--.*$", "", RegexOptions.Multiline);
            foreach (string statement in sql.Split(';'))
                if (statement.Trim() != "")
                    Assert.True(DataBase.Exe_cmd(statement), statement);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A picture file whose one colour tells it apart.
        /// </summary>
        public static string Photo(Color color)
        {
            string file = Path.Combine(Dir, "photo" + color.ToArgb() + ".png");
            using (Bitmap b = new Bitmap(4, 5))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(color);
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// An applicant typed into SQB and saved; returns the form, which keeps the new id.
        /// </summary>
        public static SQB Register(string name, string idcard, string unit, string job)
        {
            SQB form = new SQB("1", "");
            form.Show();
            Find<TextBox>(form, "name").Text = name;
            Find<TextBox>(form, "idcard").Text = idcard;
            Find<ComboBox>(form, "UNITCODE").SelectedValue = unit;
            Find<ComboBox>(form, "JOBCODE").SelectedValue = job;
            form.LoadPhoto(Photo(Color.Blue));
            Assert.Null(form.Save());
            return form;
        }
    }
}
