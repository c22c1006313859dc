/*
 * Plain data model for one grid row, a name and an age kept in private fields.
 */
namespace GridPureAlphabeticalOrder.Models
{
    public class Person
    {
        private string name;
        private int age;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
       public int Age
        {
            get { return age; }
            set { age = value; }
        }
    }
}
