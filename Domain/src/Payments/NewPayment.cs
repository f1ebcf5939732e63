using System;

namespace Domain.Payments
{

    /// <summary>
    /// Новый платеж в системе (другая таблица в БД)
    /// </summary>
    [Serializable]
    public class NewPayment : Payment
    {
    }
}
