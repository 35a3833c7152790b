/*
 * Holds an account's id, names, email and password; the constructor takes all five and stores each
 * unchanged, so Password holds exactly the string it is given.
 */
using System;

namespace SYDENOR.Models
{
    public class User
    {
        public Guid Id { set; get; }
        public string FirstName { set; get; }
        public string LastName { set; get; }
        public string Email { set; get; }
        public string Password { set; get; }
        public User(Guid id, string firstName, string lastName, string email, string password)
        {
            this.Id = id;
            this.FirstName = firstName;
            this.LastName  = lastName;
            this.Email     = email; 
            this.Password  = password;
        }
    }
}
