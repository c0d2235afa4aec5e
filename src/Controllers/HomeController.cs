using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ClientSideValidationBug001.Models;
using Telerik.Web.Mvc;

namespace ClientSideValidationBug001.Controllers
{
    public class HomeController : Controller
    {
        #region Fields

        /// <summary>
        /// Static, so every request and user shares one company and employee list until the
        /// application restarts; _lock guards them.
        /// </summary>
        static CompanyModel _model = null;
        static List<EmployeeModel> _employees = null;
        static readonly object _lock = new object();

        #endregion 

        #region Actions

        public ActionResult Index()
        {
            // Seeds data only on the first call; every action calls it under _lock, so none
            // depends on Index having run and two first requests don't seed twice.
            lock (_lock)
            {
                _init();
            }

            return View(_model);
        }

        public ActionResult Save()
        {
            // Binds posted form values onto the shared model; the result is ignored and the
            // redirect always follows.
            lock (_lock)
            {
                _init();
                this.TryUpdateModel(_model);
            }

            return RedirectToAction("Index");
        }

        #endregion

        #region Private methods

        private void _init()
        {
            if (_model == null)
            {
                _model = new CompanyModel()
                {
                    CompanyId = 12345,
                    Name = "Test company",
                    Address = "Test address 23",
                    PostalCode = "9999",
                    City = "Test city",
                    Country = "Test country",
                    Profits = 1500000
                };
            }

            if (_employees == null)
            {
                _employees = new List<EmployeeModel>()
                {
                    new EmployeeModel()
                    {
                        EmployeeId = 1,
                        CompanyId = 12345,
                        Name = "Test employee 1",
                        Wage = 1800.50m
                    },
                    new EmployeeModel()
                    {
                        EmployeeId = 2,
                        CompanyId = 12345,
                        Name = "Test employee 2",
                        Wage = 2500
                    },
                    new EmployeeModel()
                    {
                        EmployeeId = 3,
                        CompanyId = 12345,
                        Name = "Test employee 3",
                        Wage = 1876.23m
                    }
                };
            }
        }

        /// <summary>
        /// Seeds the data if needed and copies the list under _lock, as GridAction serializes the
        /// rows after the action returns, when another request may be changing the list.
        /// </summary>
        private List<EmployeeModel> _snapshot()
        {
            lock (_lock)
            {
                _init();

                return _employees.ToList();
            }
        }

        #endregion

        #region Ajax

        /// <summary>
        /// GridAction serializes the returned GridModel for the Telerik grid's ajax binding.
        /// </summary>
        [GridAction]
        [HttpPost]
        public ActionResult Select()
        {
            return View(new GridModel<EmployeeModel>()
            {
                Data = _snapshot()
            });
        }

        [GridAction]
        [HttpPost]
        public ActionResult Insert(EmployeeModel employee)
        {
            lock (_lock)
            {
                _init();

                // Next id is the last entry's id plus one, e.g. ids 1, 2, 3 give 4; an empty list
                // gives 1.
                var lastId = _employees.Count > 0 ? _employees.Last().EmployeeId : 0;
                employee.EmployeeId = lastId + 1;

                _employees.Add(employee);
            }

            return View(new GridModel<EmployeeModel>()
            {
                Data = _snapshot()
            });
        }

        [HttpPost]
        [GridAction]
        public ActionResult Update(EmployeeModel employee)
        {
            lock (_lock)
            {
                _init();

                // FindIndex returns -1 for an id no longer in the list, which is left as it is.
                var index = _employees.FindIndex(m => m.EmployeeId == employee.EmployeeId);

                if (index >= 0)
                {
                    _employees[index] = employee;
                }
            }

            return View(new GridModel<EmployeeModel>()
            {
                Data = _snapshot()
            });
        }

        [GridAction]
        [HttpPost]
        public ActionResult Delete(EmployeeModel employee)
        {
            lock (_lock)
            {
                _init();

                // An id no longer in the list gives null, which Remove passes over.
                var element = _employees.SingleOrDefault(x => x.EmployeeId == employee.EmployeeId);

                _employees.Remove(element);
            }

            return View(new GridModel<EmployeeModel>()
            {
                Data = _snapshot()
            });
        }

        #endregion
    }
}
