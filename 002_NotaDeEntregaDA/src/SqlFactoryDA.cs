/*
 * Keeps one lazily created, static instance of each data-access class and hands it out. Each
 * getter builds its instance with the given connection string on first use only. Later calls
 * return that same object whatever connection they pass. The instances live in static fields with
 * no reset, so they last as long as the process.
 */
using NotaDeEntrega.DA.DA;
using System;

namespace NotaDeEntrega.DA
{
    public class SqlFactoryDA
    {
        /// <summary>
        /// Each field starts null and is filled by its getter on first call, and is never cleared
        /// afterwards.
        /// </summary>
        private static PlantillaDA _PlantillaDA = null;
        private static CarpetasDA _carpetaDA = null;
        private static UpdateDA _updateDA = null;

        private static CarpetaSintiaDA _CarpetaSintiaDA = null;

        private static InternosDA _internosDA = null;

        private static ClientesDA _clienteDA = null;

        private static DomiciliosDA _domicilioDA = null;

        private static TransportistasDA _transportistasDA = null;

        private static GuardarDA _guardarDA = null;

        private static HistoricoDA _historicoDA = null;



        /// <summary>
        /// If getPlantillaDA("A") is called and then getPlantillaDA("B"), both return the instance
        /// built with "A". The second string is ignored.
        /// </summary>
        public static PlantillaDA getPlantillaDA(String connection)
        {
            if (_PlantillaDA == null)
            {
                _PlantillaDA = new PlantillaDA(connection);
            }
            return _PlantillaDA;
        }

        public static UpdateDA getUpdateDA(String connection)
        {
            if (_updateDA == null)
            {
                _updateDA = new UpdateDA(connection);
            }
            return _updateDA;
        }

        public static CarpetasDA getCarpetaDA(String connection)
        {
            if (_carpetaDA == null)
            {
                _carpetaDA = new CarpetasDA(connection);
            }
            return _carpetaDA;
        }

        /// <summary>
        /// Follows the same first-call rule as the other getters. A connection string passed after
        /// the first call has no effect.
        /// </summary>
        public static CarpetaSintiaDA getCarpetaSintiaDA(String connection)
        {
            if (_CarpetaSintiaDA == null)
            {
                _CarpetaSintiaDA = new CarpetaSintiaDA(connection);
            }
            return _CarpetaSintiaDA;
        }
        
        public static InternosDA getInternosDA(String connection)
        {
            if (_internosDA == null)
            {
                _internosDA = new InternosDA(connection);
            }
            return _internosDA;
        }

        public static ClientesDA getClienteDA(String connection)
        {
            if (_clienteDA == null)
            {
                _clienteDA = new ClientesDA(connection);
            }
            return _clienteDA;
        }


        public static DomiciliosDA getDomiciliosDA(String connection)
        {
            if (_domicilioDA == null)
            {
                _domicilioDA = new DomiciliosDA(connection);
            }
            return _domicilioDA;
        }


        public static TransportistasDA getTransportistasDA(String connection)
        {
            if (_transportistasDA == null)
            {
                _transportistasDA = new TransportistasDA(connection);
            }
            return _transportistasDA;
        }

        /// <summary>
        /// Once a GuardarDA exists, all callers share that same object.
        /// </summary>
        public static GuardarDA getGuardarDA(String connection)
        {
            if (_guardarDA == null)
            {
                _guardarDA = new GuardarDA(connection);
            }
            return _guardarDA;
        }

        /// <summary>
        /// The check and the assignment are separate steps with no lock around them.
        /// </summary>
        public static HistoricoDA getHistoricoDA(String connection)
        {
            if (_historicoDA == null)
            {
                _historicoDA = new HistoricoDA(connection);
            }
            return _historicoDA;
        }

    }
}
