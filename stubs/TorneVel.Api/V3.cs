// Stand-in for the TorneVel web API's V3 calls, answered from the data file (see TorneVelApiBase).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TorneVel.Api.Core;

namespace TorneVel.Api.V3
{
    public class list_company : TorneVelApiBase
    {
        public class company
        {
            public string company_id { get; set; }
            public string company_name { get; set; }
        }

        public List<company> list { get; private set; }

        public list_company(string login_id, string password) : base(login_id, password)
        {
        }

        protected override bool fill(XElement account)
        {
            list = account.Elements("company")
                .Select(item => new company { company_id = (string)item.Attribute("company_id"), company_name = (string)item.Attribute("company_name") })
                .ToList();
            return true;
        }
    }

    public class list_basegroup : TorneVelApiBase
    {
        public class basegroup
        {
            public int basegroup_id { get; set; }
            public string basegroup_name { get; set; }
        }

        string company_id;

        public List<basegroup> list { get; private set; }

        public list_basegroup(string login_id, string password) : base(login_id, password)
        {
        }

        public void setParams(string company_id)
        {
            this.company_id = company_id;
        }

        protected override bool fill(XElement account)
        {
            var company = findCompany(account, company_id);
            if (company == null)
            {
                return false;
            }
            list = company.Elements("basegroup")
                .Select(item => new basegroup { basegroup_id = (int)item.Attribute("basegroup_id"), basegroup_name = (string)item.Attribute("basegroup_name") })
                .ToList();
            return true;
        }
    }

    public class list_device : TorneVelApiBase
    {
        public class device
        {
            public string device_id { get; set; }
            public string device_name { get; set; }
            /// <summary>0 for a device in no base group.</summary>
            public int basegroup_id { get; set; }
        }

        readonly string company_id;

        public List<device> list { get; private set; }

        public list_device(string login_id, string password, string company_id) : base(login_id, password)
        {
            this.company_id = company_id;
        }

        protected override bool fill(XElement account)
        {
            var company = findCompany(account, company_id);
            if (company == null)
            {
                return false;
            }
            list = company.Elements("device")
                .Select(item => new device { device_id = (string)item.Attribute("device_id"), device_name = (string)item.Attribute("device_name"), basegroup_id = (int?)item.Attribute("basegroup_id") ?? 0 })
                .ToList();
            return true;
        }
    }
}
