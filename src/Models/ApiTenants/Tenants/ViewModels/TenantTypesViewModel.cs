/*
 * Fixed set of tenant types, each an id and name pair.
 */
namespace Cirrus.Core.Models.ApiTenants.Tenants.ViewModels
{
    public class TenantTypesViewModel: ViewModelEnumeration
    {

        /// <summary>
        /// Parameterless constructor leaves Id at 0 and Name null.
        /// </summary>
        public TenantTypesViewModel() { }
        public TenantTypesViewModel(int id, string name) : base(id, name)
        {

        }

        /// <summary>
        /// Shared instances; ViewModelEnumeration does not override Equals, so compare types by Id
        /// rather than by reference.
        /// </summary>
        public static TenantTypesViewModel Magasin = new TenantTypesViewModel(1, "Magasin");
        public static TenantTypesViewModel Administration = new TenantTypesViewModel(2, "Administration");
        public static TenantTypesViewModel NonApplicable = new TenantTypesViewModel(99, "NonApplicable");
    }
}
