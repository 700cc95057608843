/*
 * xUnit tests that drive FormRolls through the Window helper against fixed XML data. They check
 * the company and group boxes, the device grid and its tick boxes, the QR files, printing, and the
 * message boxes the form raises. Parallel runs are off because every Window sets the same
 * process-wide environment variable and reads message boxes from Application.OpenForms. QR files
 * are decoded back with ZXing, and printing is checked through the PDF that the default printer
 * writes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorneVel.QR.Tests
{
    public class FormRollsTests
    {
        /// <summary>
        /// Reads each item as its ToString text, so the assertion sees the shown names whatever
        /// objects the form puts in the box.
        /// </summary>
        static object[] items(ComboBox box)
        {
            return box.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// Gives the text of the barcode ZXing reads from the PNG, or null when it reads none.
        /// </summary>
        static string decode(string png)
        {
            using (var bitmap = new Bitmap(png))
            {
                return new ZXing.BarcodeReader().Decode(bitmap)?.Text;
            }
        }

        /// <summary>
        /// The account holds companies A, B and C in that order. The first one is selected, and no
        /// message means the start succeeded.
        /// </summary>
        [Fact]
        public void startFillsTheCompaniesAndSelectsTheFirst()
        {
            using (var window = new Window().open())
            {
                var company = window.control<ComboBox>("company");
                Assert.Equal(new[] { "会社A", "会社B", "会社C" }, items(company));
                Assert.Equal(0, company.SelectedIndex);
                Assert.Empty(window.messages);
            }
        }

        /// <summary>
        /// Both cases end with the same single message and a hidden form. A wrong password matches
        /// no account, and the "-empty" suffix picks the account Window writes with no companies.
        /// </summary>
        [Theory]
        [InlineData("", "wrong")]
        [InlineData("-empty", Window.PASSWORD)]
        public void startClosesOnAWrongLoginOrNoCompanies(string login_suffix, string password)
        {
            using (var window = new Window().open(login_suffix, password))
            {
                Assert.Equal(new[] { "注意:設定取得に失敗しました" }, window.messages);
                Assert.False(window.form.Visible);
            }
        }

        /// <summary>
        /// Company B has the single group 支店 (id 3) holding B1. The box lists 未設定 first, so index 1
        /// is the first real group.
        /// </summary>
        [Fact]
        public void pickingACompanyFetchesItsGroupsAndDevices()
        {
            using (var window = new Window().open())
            {
                window.control<ComboBox>("company").SelectedIndex = 1;
                var basegroup = window.control<ComboBox>("basegroup");
                Assert.Equal(new[] { "未設定", "支店" }, items(basegroup));
                Assert.Equal(1, basegroup.SelectedIndex);
                Assert.Equal(new object[] { "B1" }, window.column(1));
            }
        }

        /// <summary>
        /// Company C has no groups or devices. The form reports this as a failed device fetch and
        /// empties both the group box and the grid.
        /// </summary>
        [Fact]
        public void aCompanyWithoutGroupsResetsTheBoxes()
        {
            using (var window = new Window().open())
            {
                window.control<ComboBox>("company").SelectedIndex = 2;
                Assert.Equal(new[] { "失敗:機器データ取得に失敗しました。" }, window.messages);
                Assert.Empty(window.control<ComboBox>("basegroup").Items);
                Assert.Equal(0, window.grid.Rows.Count);
            }
        }

        /// <summary>
        /// Group 本社 (id 1) holds A1, A2 and 休止中 in the data, but only A1 and A2 appear, so
        /// DeviceData's DeviceUse filter drops the third.
        /// </summary>
        [Fact]
        public void pickingAGroupListsItsDevicesInUse()
        {
            using (var window = new Window().open())
            {
                Assert.Equal(new object[] { "A1", "A2" }, window.column(1));
                Assert.Equal(new object[] { "端末1", "端末2" }, window.column(2));
                // The columns are a check box first, then the ID and the name.
                Assert.Equal(3, window.grid.Columns.Count);
                Assert.IsType<DataGridViewCheckBoxColumn>(window.grid.Columns[0]);

                var basegroup = window.control<ComboBox>("basegroup");
                basegroup.SelectedIndex = 2;
                Assert.Equal(new object[] { "A3" }, window.column(1));
                basegroup.SelectedIndex = 0;
                Assert.Equal(new object[] { "A4" }, window.column(1));
            }
        }

        [Fact]
        public void theLoadingBoxClosesWhenTheWorkEndsBeforeItShows()
        {
            // CloseDialog runs on another thread before ShowDialog is called. If that early close
            // were lost, the 5-second timer would close the box and set left_open, so the test
            // passes only when the box shuts itself.
            using (var mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.ApiAccess))
            using (var guard = new System.Windows.Forms.Timer { Interval = 5000 })
            {
                var worker = new Thread(mb.CloseDialog);
                worker.Start();
                worker.Join(1000);
                var left_open = false;
                guard.Tick += (sender, e) => { left_open = true; mb.Close(); };
                guard.Start();
                mb.ShowDialog();
                Assert.False(left_open);
            }
        }

        [Fact]
        public void updateFetchesTheDevicesAgain()
        {
            using (var window = new Window().open())
            {
                // A5 is added to group 1 after the form has loaded, so only a fresh fetch can show
                // it; 本社 must stay selected.
                window.write("<device device_id='A5' device_name='端末5' basegroup_id='1'/>");
                window.click("metroButtonUpdate");
                Assert.Equal("本社", window.control<ComboBox>("basegroup").Text);
                Assert.Equal(new object[] { "A1", "A2", "A5" }, window.column(1));
                Assert.Empty(window.messages);
            }
        }

        /// <summary>
        /// With two rows, unticking one clears ALL, ticking it back sets ALL again, and clearing
        /// ALL clears every row.
        /// </summary>
        [Fact]
        public void ticksFollowAllAndAllFollowsTheTicks()
        {
            using (var window = new Window().open())
            {
                var all = window.control<CheckBox>("ALLbutton");
                all.Checked = true;
                Assert.Equal(new object[] { true, true }, window.column(0));

                window.tick(0);
                Assert.False(all.Checked);
                Assert.Equal(new object[] { false, true }, window.column(0));

                window.tick(0);
                Assert.True(all.Checked);

                all.Checked = false;
                Assert.Equal(new object[] { false, false }, window.column(0));
            }
        }

        /// <summary>
        /// Decoding the PNGs back to A1 and A2 shows that each code holds the device ID while the
        /// file is named by the device name.
        /// </summary>
        [Fact]
        public void createWritesAQRCodeOfEachTickedDevice()
        {
            using (var window = new Window().open())
            {
                window.control<CheckBox>("ALLbutton").Checked = true;
                window.click("metroButtonCreate");
                Assert.Equal(new[] { "情報:QRを作成しました。" }, window.messages);
                Assert.Equal("A1", decode(window.qrPath("会社A", "本社", "端末1")));
                Assert.Equal("A2", decode(window.qrPath("会社A", "本社", "端末2")));
            }
        }

        /// <summary>
        /// With no row ticked, both buttons refuse, each with its own message, in click order.
        /// </summary>
        [Fact]
        public void createAndPrintNeedATickedDevice()
        {
            using (var window = new Window().open())
            {
                window.click("metroButtonCreate");
                window.click("metroButtonPrint");
                Assert.Equal(new[] { "失敗:作成する機器を選択してください", "失敗:印刷する機器を選択してください" }, window.messages);
            }
        }

        [Fact]
        public void createTellsWhyItFailed()
        {
            using (var window = new Window().open())
            {
                // A folder in the PNG's place can't be written.
                Directory.CreateDirectory(window.qrPath("会社A", "本社", "端末1"));
                window.tick(0);
                window.click("metroButtonCreate");
                // The message is the fixed text, then a newline, then the error's own text;
                // NotEqual checks that this text is not empty.
                Assert.StartsWith("失敗:QR作成に失敗しました。" + Environment.NewLine, window.messages.Single());
                Assert.NotEqual("失敗:QR作成に失敗しました。" + Environment.NewLine, window.messages.Single());
            }
        }

        [Fact]
        public void printPrintsEachTickedQRCodeOnAPage()
        {
            // The default printer is CUPS's PDF printer, which writes each job to ~/PDF.
            var pdf_dir = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            // Only PDFs written from one second before the run count, so older jobs in ~/PDF are
            // ignored.
            var since = DateTime.Now.AddSeconds(-1);
            using (var window = new Window().open())
            {
                window.control<CheckBox>("ALLbutton").Checked = true;
                window.click("metroButtonCreate");
                window.click("metroButtonPrint");
            }
            string pdf = null;
            // Polls up to 60 times at 500 ms, 30 seconds in all, until a recent PDF ends with the
            // %%EOF trailer.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = pdf_dir.Exists ? pdf_dir.GetFiles("*.pdf").Where(file => file.LastWriteTime >= since).Select(file => File.ReadAllText(file.FullName)).FirstOrDefault(text => text.TrimEnd().EndsWith("%%EOF")) : null;
            }
            Assert.NotNull(pdf);
            // /Type /Page not followed by s counts page objects but not the /Type /Pages tree
            // node, so two ticked devices must give 2.
            Assert.Equal(2, Regex.Matches(pdf, @"/Type\s*/Page[^s]").Count);
        }

        [Fact]
        public void printNeedsTheQRCodesMadeFirst()
        {
            using (var window = new Window().open())
            {
                window.tick(0);
                // The row is ticked but no PNG was made, so the form refuses before printing.
                window.click("metroButtonPrint");
                Assert.Equal(new[] { "失敗:先にQRコードを作成してください" }, window.messages);
            }
        }

        // Mono 6.8 can't shell-open a folder or a URL: there Process.Start throws Win32Exception.
        [Fact]
        public void qrFolderIsMadeAndHandedToTheDesktop()
        {
            using (var window = new Window().open())
            {
                // The click reaches FileUtil.openDir, and the user's QR folder exists by then.
                Assert.Contains("FileUtil.openDir", Assert.Throws<Win32Exception>(() => window.click("metroButtonDir")).StackTrace);
                Assert.True(Directory.Exists(Common.FileUtil.combinePathUser(window.login_id, "QR")));
            }
        }

        [Fact]
        public void itRollHandsItsPageToTheDesktop()
        {
            using (var window = new Window().open())
            {
                // The stack trace shows the click reached FileUtil.openUrl.
                Assert.Contains("FileUtil.openUrl", Assert.Throws<Win32Exception>(() => window.click("metroButtonITRoll")).StackTrace);
            }
        }
    }
}
