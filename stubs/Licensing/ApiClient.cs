// Stand-in for the licence server's client. Licence and sign-in services are not rebuilt: this one always
// refuses, so no licence is ever issued here.
using SYDENOR.Models;
using System;

namespace SYDENOR.APIClient
{
    public class ApiClient
    {
        /// <summary>
        /// The server refuses every request: no licence.
        /// </summary>
        public License CreateLicense(User user)
        {
            return null;
        }

        /// <summary>
        /// No licence is ever issued, so there is nothing to save.
        /// </summary>
        public void SavingLicensingFile(License license, string fileName)
        {
            throw new InvalidOperationException("El servidor de llicències no ha emès cap llicència.");
        }
    }
}
