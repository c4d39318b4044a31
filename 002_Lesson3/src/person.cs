/*
 * Holds a person's id, name and birth date as settable properties that become the fields of each
 * JSON object.
 */
using System;


namespace Lesson3
{
    public class Person
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime Birth { get; set; }

    }
}
