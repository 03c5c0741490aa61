/*
 * Base for name-and-id enumerations; Id and Name are set only through the protected constructor.
 */
namespace Cirrus.Core.Models
{
    public abstract class ViewModelEnumeration
    {
        public string Name { get; private set; }

        public int Id { get; private set; }

        public ViewModelEnumeration()
        {
        }

        protected ViewModelEnumeration(int id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Returns Name, so an instance built with the parameterless constructor prints as null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
