/*
 * Runs xUnit tests of the ITNICWhois client against one RegistryStub started in the same process.
 * The static constructor finds a free loopback port, builds the prefix from it, and starts the
 * stub there, and every test then makes its own client aimed at that Url. The tests check that the
 * blocking calls and the Begin/End pairs give the same records. They also check that unknown keys
 * give null and that an empty value raises a SoapException, which comes from the stub's
 * soap:Client fault. A last test checks the certificate policy that creating a client installs.
 */
namespace ITNICWhois {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Web.Services.Protocols;
    using Xunit;

    public class WhoisTests {
        static readonly string Url;

        // One stand-in server for all tests, on a free loopback port, answering from stubs/registry.xml.
        static WhoisTests() {
            // Port 0 makes the operating system choose a free port. The port is read back and the
            // probe is stopped so that the HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/server/";
            probe.Stop();
            // registry.xml is loaded from the test output folder inside the static constructor. If
            // the file is missing, the load throws, and every test in the class fails with a
            // TypeInitializationException.
            new RegistryStub(Url, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry.xml")).Start();
        }

        /// <summary>
        /// Each test gets a fresh client, so the Url is the only state the tests share through this
        /// class.
        /// </summary>
        static ITNICWhois Client() {
            return new ITNICWhois { Url = Url };
        }

        /// <summary>
        /// Registrant, admin and tech arrive as full contact records, because the stub swaps each
        /// contactID reference for that contact's fields. This is why registrant.city can be
        /// checked here.
        /// </summary>
        static void AssertEsempio(Domain domain) {
            Assert.Equal("esempio.it", domain.domain);
            Assert.Equal("ok", domain.status);
            Assert.Equal(new DateTime(2027, 3, 5), domain.expire);
            Assert.Equal(new DateTime(2001, 3, 5, 9, 20, 0), domain.created);
            Assert.Equal(new[] { "dns1.esempio.it", "dns2.esempio.it" }, domain.nserver);
            Assert.Equal("Mario Rossi", domain.registrant.name);
            Assert.Equal("Pisa", domain.registrant.city);
            Assert.Equal("Giulia Bianchi", domain.admin.name);
            // Tech contacts are compared by contactID and in order, with Array.ConvertAll picking
            // out the ID of each one.
            Assert.Equal(new[] { "LV3003-REG", "AN4004-REG" }, Array.ConvertAll(domain.tech, t => t.contactID));
            Assert.Null(domain.oldDescr);
        }

        static void AssertRossi(Contact contact) {
            Assert.Equal("MR1001-REG", contact.contactID);
            Assert.Equal("Esempio S.r.l.", contact.org);
            Assert.Equal(new[] { "Via Roma 1", "Scala B" }, contact.street);
            Assert.Equal("56124", contact.postalCode);
            Assert.True(contact.consentForPublishing);
            Assert.Equal(new DateTime(2001, 3, 5, 9, 15, 0), contact.created);
        }

        [Fact]
        public void WhoisReturnsDomainWithContactsDatesAndNameServers() {
            AssertEsempio(Client().whois("esempio.it"));
        }

        [Fact]
        public void BeginwhoisEndwhoisReturnDomain() {
            var client = Client();
            // Begin is called with no callback and no state. End waits for the reply and must give
            // the same Domain as the blocking call.
            AssertEsempio(client.Endwhois(client.Beginwhois("esempio.it", null, null)));
        }

        [Fact]
        public void UnknownDomainGivesNull() {
            // For an unknown key the stub sends a whoisResponse with no child element, and the
            // client reads this as null.
            Assert.Null(Client().whois("nessuno.it"));
        }

        [Fact]
        public void EmptyValueRaisesSoapException() {
            var client = Client();
            // For an empty value the stub answers with a SOAP fault and status 500. Both the
            // blocking call and Endwhois must turn that fault into a SoapException.
            Assert.Throws<SoapException>(() => client.whois(""));
            Assert.Throws<SoapException>(() => client.Endwhois(client.Beginwhois("", null, null)));
        }

        [Fact]
        public void ContactByContactIDReturnsContact() {
            AssertRossi(Client().contact_by_contactID("MR1001-REG"));
        }

        [Fact]
        public void BegincontactEndcontactReturnContact() {
            var client = Client();
            AssertRossi(client.Endcontact_by_contactID(client.Begincontact_by_contactID("MR1001-REG", null, null)));
        }

        [Fact]
        public void UnknownContactIDGivesNull() {
            Assert.Null(Client().contact_by_contactID("XX0000-REG"));
        }

        [Fact]
        public void ClientInstallsPolicyThatAcceptsOnlyProblemZero() {
            // Creating the client is what sets ServicePointManager.CertificatePolicy, a setting
            // for the whole process, so it must happen before the policy is read.
            Client();
            var policy = Assert.IsType<trustedCertificatePolicy>(ServicePointManager.CertificatePolicy);
            Assert.True(policy.CheckValidationResult(null, null, null, 0));
            // A nonzero problem code must be rejected, whereas 0 on the line above is accepted.
            Assert.False(policy.CheckValidationResult(null, null, null, unchecked((int)0x800B010F)));
        }
    }
}
