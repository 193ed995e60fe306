/*
 * Adapts a persisted contact to the contact-information interface, so that reads come from the
 * wrapped Contact and every name change is saved at once. Create must run before any other member
 * is used, because it sets up the user-properties repository that Properties returns. Each name
 * setter writes the value onto the core object and then calls _session.Update. Contacts builds a
 * new dictionary over the same session and this adapter on every read.
 */
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.Adapters.ObjectSet.Dictionary;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public abstract class NHContact : NHSystemObject, IPpmNhObject<Contact>, IContactInformation, IHasProperties
    {
        /// <summary>
        /// Stays null until Create runs, so reading Properties before Create returns null.
        /// </summary>
        private UserPropertiesRepository<ContactUserProperty> _userPropertiesRepository;

        public new Contact CoreObject
        {
            get { return (Contact)base.CoreObject; }
        }

        public void Create(IPpmSession session, Contact coreObject)
        {
            // The base call comes first because the repository below is built from _session and
            // CoreObject as they are after that call.
            base.Create(session, coreObject);
            _userPropertiesRepository = new UserPropertiesRepository<ContactUserProperty>(_session, CoreObject);
        }

        public IDictionary<string, string> Properties
        {
            get { return _userPropertiesRepository; }
        }

        public string FirstName
        {
            get { return CoreObject.FirstName; }
            set
            {
                CoreObject.FirstName = value;
                // The update is issued on every single assignment, so setting three names calls
                // Update three times.
                _session.Update(CoreObject);
            }
        }

        public string SecName
        {
            get { return CoreObject.SecName; }
            set
            {
                CoreObject.SecName = value;
                _session.Update(CoreObject);
            }
        }


        public string Patronymic
        {
            get { return CoreObject.Patronimic; }
            set
            {
                // The public name Patronymic is backed by the core property Patronimic, as the
                // mapping spells it.
                CoreObject.Patronimic = value;
                _session.Update(CoreObject);
            }
        }

        public IDictionary<string, string> Contacts
        {
            // A new wrapper is created on every get, so callers should keep the instance instead
            // of calling this repeatedly.
            get { return new NHContactContactsDictioanry(_session, this); }
        }
    }
}
