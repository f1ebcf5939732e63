using System;

namespace Domain.Payments
{

    /// <summary>
    /// Старый, архивный платеж в системе (другая таблица в БД)
    /// </summary>
    [Serializable]
    public class OldPayment : Payment
    {
    }
}
