/*
 * Holds one person's data as private fields behind get/set properties, which store and return
 * values unchanged; the class does not check that strings are non-null or that UserId matches any
 * MovimentoDTO's UserId.
 */
using System;


namespace DTOWebServices
{
    public class PersonaDTO
    {
        private int userId;
        private string username;
        private string nome;
        private string cognome;
        /// <summary>
        /// Left unset, this stays at DateTime.MinValue, and any unset string field stays null.
        /// </summary>
        private DateTime dataNascita;
        private string cittaResidenza;
        private string indirizzoResidenza;
        /// <summary>
        /// Kept as a string, so any leading zeros in the value are preserved.
        /// </summary>
        private string cAPResidenza;
        private string provinciaResidenza;

        public int UserId { get => userId; set => userId = value; }
        public string Username { get => username; set => username = value; }
        public string Nome { get => nome; set => nome = value; }
        public string Cognome { get => cognome; set => cognome = value; }
        public DateTime DataNascita { get => dataNascita; set => dataNascita = value; }
        public string CittaResidenza { get => cittaResidenza; set => cittaResidenza = value; }
        public string IndirizzoResidenza { get => indirizzoResidenza; set => indirizzoResidenza = value; }
        public string CAPResidenza { get => cAPResidenza; set => cAPResidenza = value; }
        public string ProvinciaResidenza { get => provinciaResidenza; set => provinciaResidenza = value; }
    }
}
