/*
 * Holds one movement record as private fields behind get/set properties, which store and return
 * values unchanged without any checks.
 */
using System;

namespace DTOWebServices
{
    public class MovimentoDTO
    {
        private int userId;
        private int idMovimento;
        /// <summary>
        /// Left unset, this stays at default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime dataMovimento;
        private string descrizione;
        private double valore;

        public int UserId { get => userId; set => userId = value; }
        public int IdMovimento { get => idMovimento; set => idMovimento = value; }
        public DateTime DataMovimento { get => dataMovimento; set => dataMovimento = value; }
        public string Descrizione { get => descrizione; set => descrizione = value; }
        public double Valore { get => valore; set => valore = value; }
    }
}
