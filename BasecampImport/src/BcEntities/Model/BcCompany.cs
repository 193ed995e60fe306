/*
 * Holds one company record read from an XML element. Create is called on a blank instance,
 * normally through BcEntityFactory, and returns a separate populated instance instead of filling
 * the one it is called on.
 */
using System;
using System.Xml.Linq;
using BasecampImport.Extensions;

namespace BasecampImport.BcEntities.Model
{
    internal class BcCompany : IBcEntity, IFactoryMethod<BcCompany> {
        #region Implementation of IBcEntity

        /// <summary>
        /// Setters are protected internal, so values can be set only within this assembly or by
        /// subclasses.
        /// </summary>
        public int Id { get; protected internal set; }

        /// <summary>
        /// Each property is read from the child element of the same hyphenated name through the
        /// extension helpers.
        /// </summary>
        public BcCompany Create(XElement e) {
            return new BcCompany {
                Id = e.ToInt32("id").Value,
                Name = e.ToString("name"),
                AddressOne = e.ToString("address-one"),
                AddressTwo = e.ToString("address-two"),
                City = e.ToString("city"),
                State = e.ToString("state"),
                Zip = e.ToString("zip"),
                WebAddress = e.ToString("web-address"),
                PhoneNumberOffice = e.ToString("phone-number-office"),
                PhoneNumberFax = e.ToString("phone-number-fax"),
                TimeZoneId = e.ToString("time-zone-id"),
                CanSeePrivate = e.ToBoolean("can-see-private"),
                UrnName = e.ToString("url-name")
            };
        }

        #endregion

        public String Name { get; protected internal set; }

        public String AddressOne { get; protected internal set; }
        public String AddressTwo { get; protected internal set; }
        public String City { get; protected internal set; }
        public String State { get; protected internal set; }
        public String Zip { get; protected internal set; }

        public String WebAddress { get; protected internal set; }

        public String PhoneNumberOffice { get; protected internal set; }
        public String PhoneNumberFax { get; protected internal set; }

        public String TimeZoneId { get; protected internal set; }
        /// <summary>
        /// Nullable, so an absent flag can stay distinct from false.
        /// </summary>
        public Boolean? CanSeePrivate { get; protected internal set; }

        public String UrnName { get; protected internal set; }
    }
}
