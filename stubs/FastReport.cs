// Plain stand-in for the FastReport report renderer, which the registry here does not serve: the
// types and members that Form2 names. Show() renders no template; it opens a plain window that
// lists each row of the enabled data sources field by field.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FastReport
{
    public class Report : Component, ISupportInitialize
    {
        private readonly List<Data.DataSourceBase> _sources = new List<Data.DataSourceBase>();

        /// <summary>
        /// In this stub the string is only stored and Show() never reads it, unlike FastReport,
        /// which loads the report template from it.
        /// </summary>
        public string ReportResourceString { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void RegisterData(DataSet data, string name)
        {
            foreach (DataTable table in data.Tables)
                _sources.Add(new Data.DataSourceBase(name + "." + table.TableName, table));
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                _sources.Add(new Data.DataSourceBase(table.TableName, table));
        }

        public Data.DataSourceBase GetDataSource(string alias)
        {
            return _sources.FindLast(s => s.Name == alias);
        }

        public void Show()
        {
            StringBuilder text = new StringBuilder();
            foreach (Data.DataSourceBase source in _sources)
            {
                if (!source.Enabled)
                    continue;
                foreach (DataRow row in source.Table.Rows)
                {
                    foreach (DataColumn column in source.Table.Columns)
                        text.AppendLine(column.ColumnName + "：" + Convert.ToString(row[column]));
                    text.AppendLine();
                }
            }
            Form preview = new Form();
            preview.Name = "Preview";
            preview.Text = "预览";
            preview.ClientSize = new Size(600, 500);
            TextBox box = new TextBox();
            box.Name = "text";
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Dock = DockStyle.Fill;
            box.Text = text.ToString();
            preview.Controls.Add(box);
            preview.Show();
        }
    }

    /// <summary>
    /// This stub only stores these settings, unlike FastReport, where they set how its designer,
    /// preview and e-mail export look and behave.
    /// </summary>
    public class EnvironmentSettings : Component
    {
        public Design.DesignerSettings DesignerSettings { get; set; }
        public Export.Email.EmailSettings EmailSettings { get; set; }
        public PreviewSettings PreviewSettings { get; set; }
        public ReportSettings ReportSettings { get; set; }
        public Utils.UIStyle UIStyle { get; set; }
    }

    public class PreviewSettings
    {
        public Icon Icon { get; set; }
        public string Text { get; set; }
    }

    public class ReportSettings
    {
    }
}

namespace FastReport.Data
{
    public class DataSourceBase
    {
        internal DataSourceBase(string name, DataTable table)
        {
            Name = name;
            Table = table;
        }

        internal string Name { get; }
        internal DataTable Table { get; }
        public bool Enabled { get; set; }
    }
}

namespace FastReport.Design
{
    public class DesignerSettings
    {
        public object ApplicationConnection { get; set; }
        public Font DefaultFont { get; set; }
        public Icon Icon { get; set; }
        public DesignerRestrictions Restrictions { get; set; }
        public string Text { get; set; }
    }

    public class DesignerRestrictions
    {
    }
}

namespace FastReport.Export.Email
{
    public class EmailSettings
    {
        public string Address { get; set; }
        public string Host { get; set; }
        public string MessageTemplate { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2007Black
    }
}
