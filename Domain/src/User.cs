/*
 * Concrete user type that adds no members to BasicUser.
 */
using System;
using System.Security.Cryptography;

namespace Domain
{
    [Serializable]
    public class User : BasicUser
    {
        public User()
        {}        
    }
}
