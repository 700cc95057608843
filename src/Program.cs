/*
 * Entry point that opens the QR window with the login taken from the command line.
 */
using System;
using System.Windows.Forms;

namespace TorneVel.QR
{
    static class Program
    {
        /// <summary>
        /// ログインIDとパスワードを引数に受け取り、QR作成画面を開く。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new FormRolls();
            // Needs at least two arguments, the login ID and then the password.
            form.setLogin(args[0], args[1]);
            Application.Run(form);
        }
    }
}
