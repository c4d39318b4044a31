/*
 * Serves a fixed list of three Person records as JSON over WCF web HTTP. PerCall mode creates a
 * new service instance for each request, and the method builds a fresh list each time, so no state
 * carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Activation;

namespace Lesson3
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]

    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PersonalityService
    {


        /// <summary>
        /// Responds to HTTP GET on AllPersons, relative to the base address the hosting route
        /// assigns the service.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "AllPersons", ResponseFormat = WebMessageFormat.Json)]
        public List<Person> GetAllPersons()
        {
            List<Person> persons = new List<Person>();
            // http://localhost:64832/EmployeeService/AllPersons
            persons.Add(new Person { Id = 1, Name = "Deniz Kaya Yılmaz", Birth = new DateTime(1976, 12, 1) });
            persons.Add(new Person { Id = 2, Name = "Bill Amca", Birth = new DateTime(1975, 4, 5) });
            persons.Add(new Person { Id = 3, Name = "Luka Ton-i", Birth = new DateTime(1980, 3, 4) });
            return persons;
        }


    }
}
