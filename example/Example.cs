// Looks a domain up, then its registrant: Example.exe URL DOMAIN
namespace ITNICWhois {
    using System;

    public static class Example {
        public static void Main(string[] args) {
            // The first argument becomes the client's Url, so the same program can be pointed at
            // the real server or at the loopback stub; the arguments are not checked before use.
            var client = new ITNICWhois { Url = args[0] };
            Domain domain = client.whois(args[1]);
            // The client gives null, not an exception, for a domain the server has no record of,
            // which the tests also check with nessuno.it.
            if (domain == null) {
                Console.WriteLine("Domain " + args[1] + " not found");
                return;
            }
            Console.WriteLine("Domain:       " + domain.domain);
            Console.WriteLine("Status:       " + domain.status);
            // The created time is printed to the minute, while expire, on the next line, is
            // printed as a date only.
            Console.WriteLine("Created:      {0:yyyy-MM-dd HH:mm}", domain.created);
            Console.WriteLine("Expire:       {0:yyyy-MM-dd}", domain.expire);
            Console.WriteLine("Name servers: " + string.Join(", ", domain.nserver));
            Console.WriteLine("Registrant:   " + domain.registrant.name);
            Console.WriteLine("Admin:        " + domain.admin.name);
            foreach (Contact tech in domain.tech) Console.WriteLine("Tech:         " + tech.name);

            // This is a second request: the domain answer names the registrant, and
            // contact_by_contactID fetches that contact's record by its contactID.
            Contact contact = client.contact_by_contactID(domain.registrant.contactID);
            if (contact == null) {
                Console.WriteLine("Contact " + domain.registrant.contactID + " not found");
                return;
            }
            Console.WriteLine();
            Console.WriteLine("Contact:      " + contact.contactID);
            Console.WriteLine("Name:         " + contact.name);
            Console.WriteLine("Org:          " + contact.org);
            // A contact may have no street lines, so a null array is replaced by an empty one and
            // the loop prints nothing.
            foreach (string line in contact.street ?? new string[0]) Console.WriteLine("Street:       " + line);
            Console.WriteLine("Postal code:  " + contact.postalCode);
            Console.WriteLine("City:         " + contact.city);
            Console.WriteLine("Country code: " + contact.countryCode);
            Console.WriteLine("Email:        " + contact.email);
            Console.WriteLine("Created:      {0:yyyy-MM-dd HH:mm}", contact.created);
        }
    }
}
