/*
 * Console tool that builds a URL ACL security descriptor string from accounts the user picks one
 * at a time. Main redraws the header, the chosen names and the menu on each pass, then dispatches
 * on one key. Adding by account name or by well-known SID both resolve to a SecurityIdentifier and
 * go through addDacl into the shared _dacl, with the display name appended to _accounts
 * afterwards. Enter turns _dacl into SDDL, prints it with an urlacl command line, copies it to the
 * clipboard and exits.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;

namespace HttpCfgAcl
{
    class Program
    {
        /// <summary>
        /// Windows generic execute access right, the only right granted to each added SID.
        /// </summary>
        private const int GENERIC_EXECUTE = 0x20000000;

        /// <summary>
        /// Collects one Allow ACE per added SID; the two false flags mean not a container and not a
        /// directory object, and 16 is an initial capacity.
        /// </summary>
        static DiscretionaryAcl _dacl = new DiscretionaryAcl(false, false, 16);
        /// <summary>
        /// Only for display; it is appended after addDacl succeeds, so a failed lookup leaves both
        /// collections unchanged.
        /// </summary>
        static List<string> _accounts = new List<string>();

        /// <summary>
        /// The clipboard call in generateSddl needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            while (true)
            {
                try
                {
                    Console.Clear();

                    showHeader();
                    showCurrentlySelected();
                    showMainMenu();

                    var input = Console.ReadKey();

                    switch (input.Key)
                    {
                        case ConsoleKey.A:
                            addAccount();
                            break;
                        case ConsoleKey.S:
                            addSid();
                            break;
                        case ConsoleKey.Q:
                            return;
                        case ConsoleKey.R:
                            // R has no action of its own; breaking out of the switch lets the loop
                            // clear and redraw the screen.
                            break;
                        case ConsoleKey.Enter:
                            generateSddl();
                            return;
                        case ConsoleKey.Escape:
                            return;
                    }
                }
                catch (Exception ex)
                {
                    // Failed input lands here, such as an unknown account name, a non-numeric or
                    // out-of-range SID index, or a SID type that needs a domain. The loop then
                    // continues.
                    Console.WriteLine(ex.ToString());
                    Console.ReadKey(true);
                }
            }
        }

        private static void showMainMenu()
        {
            Console.WriteLine("a...add account");
            Console.WriteLine("s...add well known SID\n");
            Console.WriteLine("q...quit\n");
            Console.WriteLine("press enter to generate Acl");
        }

        private static void showCurrentlySelected()
        {
            Console.WriteLine("currently selected accounts:");

            foreach (var account in _accounts)
            {
                Console.WriteLine(account);
            }
            Console.WriteLine("\n");
        }

        private static void showHeader()
        {
            Console.WriteLine("HttpCfg UrlAcl Helper - Jane Doe - www.sample.example");
            Console.WriteLine("---------------------------------------------------------------\n");
        }

        static void addAccount()
        {
            Console.Write("\nAccount Name (format: Authority\\Name): ");
            var account = Console.ReadLine();
            var ntAccount = new NTAccount(account);
            // Throws if the name cannot be mapped, before anything is added.
            var sid = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));

            addDacl(sid);
            _accounts.Add(account);
        }

        static void addSid()
        {
            var wellKnownSid = selectWellknownSid();

            // No domain SID is given, so well-known types that require one fail here.
            var sid = new SecurityIdentifier(wellKnownSid, null);
            addDacl(sid);
            _accounts.Add(wellKnownSid.ToString("G"));
        }

        static WellKnownSidType selectWellknownSid()
        {
            Console.WriteLine();
            WellKnownSidType sample = WellKnownSidType.AccountAdministratorSid;
            var sids = (WellKnownSidType[])Enum.GetValues(sample.GetType());
            for (int i = 0; i < sids.Length; i++)
            {
                WellKnownSidType sid = sids[i];
                Console.WriteLine("   {0}: {1}", i, sid.ToString("G"));
            }

            Console.Write("Choose SID : ");
            var input = Console.ReadLine();
            // The number is a zero-based index into the printed list, e.g. 0 picks the first enum
            // value shown.
            return sids[int.Parse(input)];
        }

        static void addDacl(SecurityIdentifier sid)
        {
            _dacl.AddAccess(AccessControlType.Allow, 
                sid,
                GENERIC_EXECUTE, 
                InheritanceFlags.None, 
                PropagationFlags.None);
        }

        static void generateSddl()
        {
            var sd = new CommonSecurityDescriptor(
                false,
                false,
                ControlFlags.OwnerDefaulted | ControlFlags.GroupDefaulted | ControlFlags.DiscretionaryAclPresent,
                null,
                null,
                null,
                _dacl);

            // Only the Access section is asked for, so the string holds just the DACL part, since
            // owner, group and SACL were left null.
            var sddl = sd.GetSddlForm(AccessControlSections.Access);

            Console.Clear();
            Console.WriteLine("SDDL:");
            Console.WriteLine(sddl);
            Console.WriteLine("\n\nHttpCfg Syntax:");
            Console.WriteLine("httpcfg set urlacl /u http://foo /a " + sddl);
            System.Windows.Forms.Clipboard.SetText(sddl);
        }
    }
}
