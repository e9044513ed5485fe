/*
 * Numbers the firmware groups and maps each one to a display name and, for the two multiboot
 * groups, a one-level hierarchy path. Both multiboot groups share the name "Multiboot Config" and
 * differ only by hierarchy, "IFB1" or "IFB2". None and any unlisted value return null from both
 * methods. SCU, LIH30 and FPGA also return null from Hierarchy.
 */
namespace TalvoTro.HelperFunctions
{
    public class GroupIdentifier
    {
        public enum Groups
        {
            None = 0,
            IFB1_Multiboot_Group = 1,
            IFB2_Multiboot_Group = 2,
            SCU_Group = 3,
            LIH30_Group = 4,
            FPGA_Group = 5
        }

        public static string GroupName(Groups groupIdentifier)
        {
            return groupIdentifier switch
            {
                Groups.IFB1_Multiboot_Group => "Multiboot Config",
                Groups.IFB2_Multiboot_Group => "Multiboot Config",
                Groups.SCU_Group => "SCU",
                Groups.LIH30_Group => "LIH30",
                Groups.FPGA_Group => "FPGA",
                _ => null,
            };
        }

        public static string[] Hierarchy(Groups groupIdentifier)
        {
            return groupIdentifier switch
            {
                Groups.IFB1_Multiboot_Group => new string[1] { "IFB1" },
                Groups.IFB2_Multiboot_Group => new string[1] { "IFB2" },
                _ => null,
            };
        }
    }
}
