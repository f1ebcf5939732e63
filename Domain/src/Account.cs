/*
 * Pairs a balance with a limit; IsNegative is true when Balance is at or below Limit, so a new
 * account at 0 and 0 reports true.
 */
using System;

namespace Domain
{
    [Serializable]
    public class Account 
    {
        public Account()
        {
            Balance = 0;
            Limit = 0;
        }

        public double Balance { get; set; }
        public double Limit { get; set; }
        
        public bool IsNegative 
        { 
            get
            {
                return Balance <= Limit;
            }
        }
    }
}
