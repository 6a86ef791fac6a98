/*
 * Builds a sample user, checks it against the data-annotation attributes on its properties, and
 * prints each failure message on its own line or a success note. Validate fills a fresh result
 * list, which Main reads only when validation fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace ValidationModelConsoleApp
{
    public class User
    {
        [Required()]
        [StringLength(20, ErrorMessage = "Out of range~")]
        public string Name { get; set; }

        /// <summary>
        /// Range bounds are inclusive, so an unset Age of 0 fails.
        /// </summary>
        [Range(1, 120, ErrorMessage = "Not a valid age.")]
        public int Age { get; set; }
    }

    class Program
    {
        static void Main(string[] args)
        {
            ICollection<ValidationResult> results = null;

            var user = new User()
            {
                Name = "Hellen",
                Age = 18,
            };

            if (!Validate(user, out results))
            {
                Console.WriteLine(string.Join("\n", results.Select(o => o.ErrorMessage)));
            }
            else
            {
                Console.WriteLine("I am a valid object.");
            }

            Console.ReadKey();
        }

        private static bool Validate<T>(T obj, out ICollection<ValidationResult> results)
        {
            results = new List<ValidationResult>();
            // Passing true checks every property attribute. With false, only Required runs, and
            // the Range and StringLength rules are skipped.
            return Validator.TryValidateObject(obj, new ValidationContext(obj), results, true);
        }
    }
}
