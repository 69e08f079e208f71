namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Views that the snapshot reports read.
    /// </summary>
    public static class DatabaseViews
    {
        /// <summary>
        /// The computers of each snapshot, with the names, domain, container, subnet and level the
        /// computer filter and the grouping read.
        /// </summary>
        public const string Computers = "vis_Computers";

        /// <summary>
        /// The subnets of the computers, which the subnet filter adds to the computer query.
        /// </summary>
        public const string CSubnet = "vis_ComputerSubnets";
    }
}
