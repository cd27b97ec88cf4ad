#pragma warning disable 1591

namespace ITNICWhois {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WhoisSoapBinding", Namespace="http://soap.nic.it")]
    public class ITNICWhois : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ITNICWhois() {
            // stabilire la proprietà "Url" sullo standard dal valore di default per l’applicazione.
            this.Url = "https://soap.nic.it/server";
            // Assigning the static ServicePointManager.CertificatePolicy affects every HTTPS
            // request in the application domain, not only this proxy. Each new instance replaces
            // the previous policy with a fresh one.
            System.Net.ServicePointManager.CertificatePolicy = new trustedCertificatePolicy();
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.nic.it", ResponseNamespace="http://soap.nic.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("domain")]
        public Domain whois(string value) {
            // The name passed to Invoke must match this method's own name, because the base class
            // uses it to find the method's SOAP and XML attributes. Renaming one without the other
            // breaks the call.
            object[] results = this.Invoke("whois", new object[] {
                        value});
            // The results array holds the return value first, followed by any out parameters. With
            // none declared here, it has a single element: the deserialized domain element.
            return ((Domain)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginwhois(string value, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs when the reply arrives, and asyncState comes back
            // as the result's AsyncState. The returned IAsyncResult must then be passed to
            // Endwhois to obtain the Domain.
            return this.BeginInvoke("whois", new object[] {
                        value}, callback, asyncState);
        }
        
        /// <remarks/>
        public Domain Endwhois(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not yet finished and rethrows any error raised
            // during it, such as a SOAP fault.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: index 0 is the deserialized domain element.
            return ((Domain)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.nic.it", ResponseNamespace="http://soap.nic.it", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("contact")]
        public Contact contact_by_contactID(string id) {
            // As with whois, this string must equal the method name so the base class finds the
            // matching attributes.
            object[] results = this.Invoke("contact_by_contactID", new object[] {
                        id});
            // Index 0 is the contact element named by the return attribute, and the cast gives it
            // the Contact type.
            return ((Contact)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begincontact_by_contactID(string id, System.AsyncCallback callback, object asyncState) {
            // Pair with Endcontact_by_contactID, passing back the IAsyncResult returned here.
            return this.BeginInvoke("contact_by_contactID", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public Contact Endcontact_by_contactID(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any failure of the asynchronous call.
            object[] results = this.EndInvoke(asyncResult);
            // Single-element result, laid out as in the blocking version.
            return ((Contact)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.nic.it")]
    public class Domain {
        
        /// <remarks/>
        public int id;
        
        /// <remarks/>
        public string domain;
        
        /// <remarks/>
        public Contact admin;
        
        /// <remarks/>
        public Contact registrant;
        
        /// <remarks/>
        public string status;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime expire;
        
        /// <remarks/>
        public System.DateTime created;
        
        /// <remarks/>
        public System.DateTime lastUpdate;
        
        /// <remarks/>
        public string mnt_name;
        
        /// <remarks/>
        public string mnt_org;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] oldDescr;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public string[] nserver;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Contact[] tech;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.nic.it")]
    public class Contact {
        
        /// <remarks/>
        public int id;
        
        /// <remarks/>
        public bool consentForPublishing;
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public string contactType;
        
        /// <remarks/>
        public string contactID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string contactIDOld;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] street;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string city;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stateOrProvince;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string countryCode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nationalityCode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string email;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string voice;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fax;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] oldAddress;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string org;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string postalCode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string regCode;
        
        /// <remarks/>
        public string entityType;
        
        /// <remarks/>
        public string mnt_name;
        
        /// <remarks/>
        public System.DateTime created;
        
        /// <remarks/>
        public System.DateTime lastUpdate;
    }
    
    /// <remarks/>
    public class trustedCertificatePolicy : System.Net.ICertificatePolicy {
        /// <remarks/>
        public bool CheckValidationResult(System.Net.ServicePoint sp, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Net.WebRequest request, int problem) {
                // The framework calls this for each server certificate, with problem set to its
                // validation error code. A value of 0 returns true and the connection proceeds.
                // Any nonzero value returns false, so the certificate is rejected and the request
                // fails.
                return problem == 0;
        }
    }
}

#pragma warning restore 1591
