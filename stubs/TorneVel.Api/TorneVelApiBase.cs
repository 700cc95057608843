// Stand-in for the TorneVel web API's client library: in place of the server and its database it
// checks the login against, and answers from, the XML data file named by the environment variable
// TORNEVEL_API_DATA (see sample.xml).
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace TorneVel.Api.Core
{
    public abstract class TorneVelApiBase
    {
        readonly string login_id, password;

        protected TorneVelApiBase(string login_id, string password)
        {
            this.login_id = login_id;
            this.password = password;
        }

        /// <summary>
        /// True when the login is right and the call's list is filled; false otherwise, and when the
        /// data file can't be read, as when the server can't be reached.
        /// </summary>
        public Task<bool> accessAync()
        {
            return Task.Run(() =>
            {
                XElement account;
                try
                {
                    account = XDocument.Load(Environment.GetEnvironmentVariable("TORNEVEL_API_DATA")).Root.Elements("account")
                        .FirstOrDefault(item => (string)item.Attribute("login_id") == login_id && (string)item.Attribute("password") == password);
                }
                catch (Exception)
                {
                    return false;
                }
                return account != null && fill(account);
            });
        }

        /// <summary>
        /// Fills the list from the account's data; false when the call asks for what the account doesn't hold.
        /// </summary>
        protected abstract bool fill(XElement account);

        protected static XElement findCompany(XElement account, string company_id)
        {
            return account.Elements("company").FirstOrDefault(item => (string)item.Attribute("company_id") == company_id);
        }
    }
}
