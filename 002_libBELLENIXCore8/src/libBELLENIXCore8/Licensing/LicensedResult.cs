/*
 * Result of a license check: a status, an optional failing attribute, a technical message and a
 * localization key. Constructors that take a status fill both messages, while the parameterless
 * one leaves them null.
 */
using System;

namespace libBELLENIXCore8.Licensing
{
    public class LicensedResult
    {
        public bool IsLicensed { get; set; } = false;   // Does a license file was found ?
        public string? Message { get; set; }        // technical message
        public string? LocalizedMessage { get; set; }       // for end user

        public AvailableLicensedContentAttributes? Attribute { get; set; }  // Max version, expiracy etc

        public LicensedResult() { }

        public LicensedResult(bool IsLicensed)
        {
            this.IsLicensed = IsLicensed;
            SetMessageFromStatus();
        }

        public LicensedResult(bool IsLicensed, AvailableLicensedContentAttributes Attribute)
        {
            this.IsLicensed = IsLicensed;
            this.Attribute = Attribute;
            SetMessageFromStatus();
        }

        /// <summary>
        /// Starts from the success pair and overrides it only when not licensed, choosing by
        /// Attribute: false with EndOfValidity gives "License expired" and msg_license_expired,
        /// while a null Attribute, as from the one-argument constructor, falls to "Not licensed".
        /// Messages are not recomputed if the properties change later.
        /// </summary>
        protected void SetMessageFromStatus()
        {
            Message = "OK";
            LocalizedMessage = "msg_product_activated";

            if (!IsLicensed)
            {
                switch (Attribute)
                {
                    case AvailableLicensedContentAttributes.MaxVersion:
                        Message = "Version not supported";
                        LocalizedMessage = "msg_license_wrong_product_version";
                        break;

                    case AvailableLicensedContentAttributes.EndOfValidity:
                        Message = "License expired";
                        LocalizedMessage = "msg_license_expired";
                        break;

                    default:
                        Message = "Not licensed";
                        LocalizedMessage = "msg_no_license_found";
                        break;
                }
            }
        }
    }
}
