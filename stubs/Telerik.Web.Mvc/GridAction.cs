// Stand-in for Telerik.Web.Mvc, which no registry serves: only the members HomeController calls.
// GridAction fills the action's GridCommand from the request value "<GridName>-orderBy",
// such as "Name-asc" or "Age-desc".
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class SortDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class GridCommand
    {
        public GridCommand()
        {
            SortDescriptors = new List<SortDescriptor>();
        }

        public IList<SortDescriptor> SortDescriptors { get; private set; }
    }

    public class GridActionAttribute : ActionFilterAttribute
    {
        public string GridName { get; set; }

        /// <summary>
        /// This stub reads only the sort order, and only as a single descriptor, while the Telerik
        /// GridAction filter also binds paging, filtering and grouping into the GridCommand.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var command = new GridCommand();
            var orderBy = filterContext.Controller.ValueProvider.GetValue(GridName + "-orderBy");
            if (orderBy != null)
            {
                string value = orderBy.AttemptedValue;
                int dash = value.LastIndexOf('-');
                command.SortDescriptors.Add(new SortDescriptor
                {
                    Member = value.Substring(0, dash < 0 ? value.Length : dash),
                    SortDirection = value.Substring(dash + 1) == "desc" ? ListSortDirection.Descending : ListSortDirection.Ascending
                });
            }
            foreach (var parameter in filterContext.ActionDescriptor.GetParameters().Where(p => p.ParameterType == typeof(GridCommand)))
            {
                filterContext.ActionParameters[parameter.ParameterName] = command;
            }
        }
    }
}
