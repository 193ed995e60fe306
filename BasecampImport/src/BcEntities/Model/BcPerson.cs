/*
 * Holds one person's profile read from an XML element: names, contact details, login, company and
 * client links, and several flags. Create is the only place values are set, each through the
 * XmlParseExtensions helpers, so an absent or unparseable child leaves its property null.
 */
namespace BasecampImport.BcEntities.Model {
    using BasecampImport.Extensions;
    using System;
    using System.Xml.Linq;

    class BcPerson : IBcEntity, IFactoryMethod<BcPerson> {
        #region IBcEntity Members

        /// <summary>
        /// The only non-nullable field; Create fails when the id child is absent or is not an
        /// integer.
        /// </summary>
        public Int32 Id { get; private set; }
        public String Title { get; private set; }
        /// <summary>
        /// String properties come straight from element text: an empty element gives an empty
        /// string, and an absent one gives null.
        /// </summary>
        public String FirstName { get; private set; }
        public String LastName { get; private set; }
        public String EmailAddress { get; private set; }
        public String ImHandle { get; private set; }
        public String ImService { get; private set; }
        public String PhoneNumberOffice { get; private set; }
        public String PhoneNumberOfficeExt { get; private set; }
        public String PhoneNumberMobile { get; private set; }
        public String PhoneNumberHome { get; private set; }
        public String PhoneNumberFax { get; private set; }
        /// <summary>
        /// Parsed with DateTime.TryParse under the current culture, so text it cannot read leaves
        /// this null rather than failing.
        /// </summary>
        public DateTime? LastLogin { get; private set; }
        public Int32? CompanyId { get; private set; }
        public Int32? ClientId { get; private set; }
        public String AvatarUrl { get; private set; }
        public String UserName { get; private set; }
        public Boolean? Administrator { get; private set; }

        public Boolean? Deleted { get; private set; }
        public Boolean? HasAccessToNewProjects { get; private set; }

        #endregion

        #region IFactoryMethod<BcPerson> Members

        /// <summary>
        /// Returns a new object instead of filling the instance it is called on. Element names are
        /// matched exactly, including letter case, so each string below must equal the child's name
        /// in the XML.
        /// </summary>
        public BcPerson Create(XElement e) {
            return new BcPerson {
                    Id = e.ToInt32("id").Value,
                    Title = e.ToString("title"),
                    FirstName = e.ToString("first-name"),
                    LastName = e.ToString("last-name"),
                    EmailAddress = e.ToString("email-address"),
                    ImHandle = e.ToString("im-handle"),
                    ImService = e.ToString("im-service"),
                    PhoneNumberOffice = e.ToString("phone-number-office"),
                    PhoneNumberOfficeExt = e.ToString("phone-number-office-ext"),
                    PhoneNumberMobile = e.ToString("phone-number-mobile"),
                    PhoneNumberHome = e.ToString("phone-number-home"),
                    PhoneNumberFax = e.ToString("phone-number-fax"),
                    LastLogin = e.ToDateTime("last-login"),
                    CompanyId = e.ToInt32("company-id"),
                    ClientId = e.ToInt32("client-id"),
                    AvatarUrl = e.ToString("avatar-url"),
                    Administrator = e.ToBoolean("Administrator"),
                    UserName = e.ToString("user-name"),
                    Deleted = e.ToBoolean("deleted"),
                    HasAccessToNewProjects = e.ToBoolean("has-access-to-new-projects")
            };
        }//Create()

        #endregion
    }//BcPerson
}//nmspc
