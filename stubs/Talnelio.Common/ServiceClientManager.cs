/*
 * STAND-IN for the licensing service client of the maker's shared library, which is not part of
 * this project: only what the licensing dialog reads of a licence.
 */
namespace Talnelio.Common.ServiceClientManager
{
    public class LicensigServiceLicenseDetails
    {
        public string Description { get; set; }
    }
}
