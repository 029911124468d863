/*
 * Wraps one CompanyPIN string as a view model.
 */
namespace BelveDex.ViewModels.BRAVAVEL
{
    public class CompanyPINViewModel
    {
        public string CompanyPIN { get; set; }
    }
}
