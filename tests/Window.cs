using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorneVel.QR.Common;

namespace TorneVel.QR.Tests
{
    /// <summary>
    /// FormRolls opened as Program opens it, against a data file written for the API stand-in.
    /// Each message box is read ("title:message") into messages and closed as it comes.
    /// </summary>
    sealed class Window : IDisposable
    {
        public const string PASSWORD = "pw";
        /// <summary>
        /// LOGIN is replaced by the instance's login ID and EXTRA by extra device elements for
        /// company A, so LOGIN-empty becomes the login ID with "-empty" appended.
        /// </summary>
        const string DATA = @"<accounts>
  <account login_id='LOGIN' password='pw'>
    <company company_id='A' company_name='会社A'>
      <basegroup basegroup_id='1' basegroup_name='本社'/>
      <basegroup basegroup_id='2' basegroup_name='倉庫'/>
      <device device_id='A1' device_name='端末1' basegroup_id='1'/>
      <device device_id='A2' device_name='端末2' basegroup_id='1'/>
      <device device_id='XXXXXXXXXXXXXXXXXXXX' device_name='休止中' basegroup_id='1'/>
      <device device_id='A3' device_name='端末3' basegroup_id='2'/>
      <device device_id='A4' device_name='端末4'/>
      EXTRA
    </company>
    <company company_id='B' company_name='会社B'>
      <basegroup basegroup_id='3' basegroup_name='支店'/>
      <device device_id='B1' device_name='端末B1' basegroup_id='3'/>
    </company>
    <company company_id='C' company_name='会社C'/>
  </account>
  <account login_id='LOGIN-empty' password='pw'/>
</accounts>";

        /// <summary>
        /// A GUID gives each test its own login and so its own user folder under FileUtil.
        /// </summary>
        public readonly string login_id = "qrtest-" + Guid.NewGuid().ToString("N");
        public readonly List<string> messages = new List<string>();
        public FormRolls form;
        /// <summary>
        /// GetTempFileName creates an empty file, which the constructor fills before any form reads
        /// it.
        /// </summary>
        readonly string data_file = Path.GetTempFileName();
        readonly Timer closer = new Timer { Interval = 50 };

        public Window()
        {
            // The file and the process-wide variable are set before any form exists, because the
            // form's API calls read them.
            write("");
            Environment.SetEnvironmentVariable("TORNEVEL_API_DATA", data_file);
            closer.Tick += closeMessageBoxes;
            closer.Start();
        }

        /// <summary>Rewrites the data file with more devices for company A.</summary>
        public void write(string extra_devices)
        {
            // Each call rewrites the whole file, so an earlier write's extra devices are dropped.
            File.WriteAllText(data_file, DATA.Replace("LOGIN", login_id).Replace("EXTRA", extra_devices));
        }

        public Window open(string login_suffix = "", string password = PASSWORD)
        {
            form = new FormRolls();
            form.setLogin(login_id + login_suffix, password);
            form.Show();
            // Lets queued messages run, including the form's start and any message box it raises,
            // before the test reads the controls.
            Application.DoEvents();
            return this;
        }

        void closeMessageBoxes(object sender, EventArgs e)
        {
            // Mono's message box is a form of its own that keeps its message in msgbox_text.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(item => item.GetType().Name == "MessageBoxForm").ToList())
            {
                // The message box is read through its private msgbox_text field.
                messages.Add(box.Text + ":" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }

        public T control<T>(string name) where T : Control
        {
            // Single throws when the name matches no control or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        public void click(string name)
        {
            control<Button>(name).PerformClick();
        }

        public DataGridView grid
        {
            get { return control<DataGridView>("metroGridRoll"); }
        }

        public List<object> column(int index)
        {
            // Cell values in row order; index 0 is the check box column.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[index].Value).ToList();
        }

        /// <summary>Clicks a row's check box as the mouse does.</summary>
        public void tick(int row)
        {
            // The cell is made current first, as a mouse click would, before the content click is
            // raised.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            // OnCellContentClick is protected, so reflection raises the event the form handles.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        public string qrPath(string company_name, string basegroup_name, string device_name)
        {
            return FileUtil.combinePathUser(login_id, "QR", company_name, basegroup_name, device_name + ".png");
        }

        public void Dispose()
        {
            closer.Dispose();
            // form is null when open was never called.
            form?.Dispose();
            File.Delete(data_file);
            // The user folder holds the QR tree that the tests create, so deleting it recursively
            // removes every PNG they wrote.
            string user_dir = FileUtil.combinePathUser(login_id);
            if (Directory.Exists(user_dir))
            {
                Directory.Delete(user_dir, true);
            }
        }
    }
}
