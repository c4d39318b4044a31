using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Routing;
using System.ServiceModel.Activation;

namespace Lesson3
{
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Routes are registered once at application start, so every request after startup can
        /// reach the service under the EmployeeService prefix.
        /// </summary>
        void Application_Start(object sender, EventArgs e)
        {
            RegisterRoutes();
        }
        /// <summary>
        /// Burada adres yolları tanımlanır.
        /// EmployeeService yolu üzerinde PersonalityService servisi ile çalışan bir route tanımlanmış.
        /// Yani URL EmployeeService/AllPersons yolu çağrılırsa PersonalityService tipi üzerindeki 
        /// AllPersons adresine bağlı metod çalıştırılır. O nedenle EmployeeService path'i bize servis adresini verir.
        /// Eğer bu çağırılırsa
        /// http://localhost:64832/EmployeeService/AllPersons
        /// </summary>
        void RegisterRoutes()
        {
            // WebServiceHostFactory gives the host a web HTTP binding, so WebGet templates answer
            // plain GET requests; the route prefix plus the template forms the full path, for
            // example EmployeeService/AllPersons.
            RouteTable.Routes.Add(new ServiceRoute("EmployeeService", new WebServiceHostFactory(), typeof(PersonalityService)));
        }
    }
}
