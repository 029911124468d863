/*
 * Holds an account form's email address, password, account recovery and memorable number values,
 * all as strings.
 */
using BelveDex.UtilityClasses;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class AccountViewModel
    {
        #region Properties
        public string EmailAddress { get; set; }

        public string Password { get; set; }

        public string AccountRecovery { get; set; }

        public string MemorableNumber { get; set; }

        #endregion
    }
}
