// Stand-in for Telerik Extensions for ASP.NET MVC, which no package registry here serves.
// It holds only what HomeController calls: the GridModel that an action hands its rows in,
// and the GridAction filter that answers such a view with the rows as JSON.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridModel
    {
        public GridModel(IEnumerable data)
        {
            Data = data;
        }

        public IEnumerable Data { get; private set; }
    }

    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            var model = view == null ? null : view.ViewData.Model as GridModel;
            if (model == null)
            {
                return;
            }

            var modelState = new Dictionary<string, object>();
            foreach (var state in view.ViewData.ModelState.Where(s => s.Value.Errors.Count > 0))
            {
                modelState[state.Key] = state.Value.Errors.Select(e => e.ErrorMessage).ToArray();
            }

            filterContext.Result = new JsonResult
            {
                Data = new { data = model.Data, total = model.Data.Cast<object>().Count(), modelState }
            };
        }
    }
}
