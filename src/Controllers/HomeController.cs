/*
 * Serves a grid of people from an in-memory list and sorts it by name without regard to letter
 * case. Index takes the grid's sort state, pulls the list through GetPersons as a queryable, and
 * lets ApplySorting chain an ordering for each descriptor before the view renders it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using GridPureAlphabeticalOrder.Models;

namespace GridPureAlphabeticalOrder.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// Shared by every request and seeded once by the static constructor; nothing here changes
        /// it after that.
        /// </summary>
        private static List<Person> persons;

        static HomeController()
        {
            persons = new List<Person>();
            persons.Add(new Person() { Name = "Alpha", Age = 20 });
            persons.Add(new Person() { Name = "Zulu", Age = 15 });
            persons.Add(new Person() { Name = "charlie", Age = 40 });
            persons.Add(new Person() { Name = "omega", Age = 30 });
            persons.Add(new Person() { Name = "Mike", Age = 55 });
            persons.Add(new Person() { Name = "Nike", Age = 55 });
            persons.Add(new Person() { Name = "Spike", Age = 55 });
            persons.Add(new Person() { Name = "Shrike", Age = 55 });
        }

        [GridAction(GridName = "GridNames")]
        public ActionResult Index( GridCommand command )
        {
            ViewBag.Message = "Custom Sorting Demo";
            var data = GetPersons();
            data = ApplySorting(command.SortDescriptors, data);
            return View(data);
        }
        public IQueryable<Person> GetPersons()
        {
            return persons.AsQueryable();
        }
        /// <summary>
        /// Descriptors for members other than Name or Age are skipped, and any direction that isn't
        /// Ascending sorts descending; an empty list returns the data in seed order.
        /// </summary>
        private IQueryable<Person> ApplySorting(IList<SortDescriptor> sortDescriptors, IQueryable<Person> data)
        {
            // Each descriptor re-sorts the whole sequence, so the last one in the list decides the
            // primary order.
            foreach (SortDescriptor sortDescriptor in sortDescriptors)
            {
                if (sortDescriptor.SortDirection == System.ComponentModel.ListSortDirection.Ascending)
                {
                    switch (sortDescriptor.Member)
                    {
                        case "Name":
                            // Lowercasing makes the order ignore case: ascending gives Alpha,
                            // charlie, Mike, Nike, omega, Shrike, Spike, Zulu.
                            data = data.OrderBy(p => p.Name.ToLower());
                            break;
                        case "Age":
                            data = data.OrderBy(p => p.Age);
                            break;
                    }

                }
                else
                {
                    switch (sortDescriptor.Member)
                    {
                        case "Name":
                            data = data.OrderByDescending(p => p.Name.ToLower());
                            break;
                        case "Age":
                            data = data.OrderByDescending(p => p.Age);
                            break;

                    }

                }
            }
            return data;
        }



        public ActionResult About()
        {
            return View();
        }
    }
}
