/*
 * Describes a disposable transaction that is finished by Commit or Rollback.
 */
using System;

namespace PPM.NH.Persistence.NHEngine
{
    public interface IPpmTransaction : IDisposable
    {
        void Commit();
        void Rollback();
    }
}
