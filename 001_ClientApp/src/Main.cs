/*
 * Requests a JSON list of people from a local HTTP service, reads it into Person objects and
 * prints each one's id, name and birth date.
 */
using System;
using System.Collections.Generic;
using Microsoft.Http;
using System.Runtime.Serialization.Json;
namespace ClientApp
{
    class Program
    {
        static void Main(string[] args)
        {
            using (HttpClient client = new HttpClient("http://localhost:2360/EmployeeService/"))
            {
                HttpRequestMessage req = new HttpRequestMessage("GET", "AllPersons");
                // Asks for JSON to match the JSON reader used below.
                req.Headers.Accept.AddString("application/json");
                HttpResponseMessage result = client.Send(req);
                // Throws on a non-success status, so an error body is never parsed as a person
                // list.
                result.EnsureStatusIsSuccessful();

                List<Person> content = result.Content.ReadAsJsonDataContract<List<Person>>();
                foreach (var p in content)
                {
                    Console.WriteLine("{0} {1} {2}",p.Id, p.Name, p.Birth.ToString());
                }
            }
        }
    }
    public class Person {
        public int Id { get; set; }
        public string Name { get; set; }

        public DateTime Birth { get; set; }
    }
}
