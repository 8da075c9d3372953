using System;

namespace Ralnevan.Communication.Ports
{
    /// <summary>
    /// Singleton clasa koja u sebi objedinjuje sve događaje koji su okidani od strane svih DeviceCommunication.CommPort klasa.
    /// </summary>
    /// <remarks>
    /// Koristi se zbog toga da se možemo pretplatiti na određeni događaj svih otvorenih portova.
    /// Tj. sve CommPort klase u svojim metodama pozivaju metode OnAfterPortOpen i OnAfterPortClose kada se one izvrše, tako da se korisniku čini kao da su događaji definisani
    /// u instancama PortEventManager klase.
    /// </remarks>
    public class PortEventManager
    {
        /// <summary>
        /// The single instance lives as long as the process, so every handler added here keeps its
        /// subscriber reachable until it is removed again.
        /// </summary>
        private static PortEventManager _instance;

        /// <summary>
        /// Backing fields for the custom add/remove accessors; each is null while no handler is
        /// subscribed.
        /// </summary>
        private EventHandler AfterPortOpenEvent;
        private EventHandler AfterPortCloseEvent;

        /// <summary>
        /// Konstruktor ove singleton klase.
        /// </summary>
        private PortEventManager()
        { }

        /// <summary>
        /// Vraća instancu ove singleton klase.
        /// </summary>
        /// <returns>instanca ove singleton klase.</returns>
        public static PortEventManager GetInstance()
        {
            // Created on first request; every later call returns the same object, so all ports and
            // subscribers share one set of handlers.
            if (_instance == null)
                _instance = new PortEventManager();
            return _instance;
        }

        #region EVENTS

        #region AfterPortOpen
        /// <summary>
        /// Događaj koji se javlja nakon uspješnog otvaranja svih portova.
        /// </summary>
        public event EventHandler AfterPortOpen
        {
            add
            {
                lock (this)
                {
                    // Combine builds a new delegate, and the assignment replaces the old one; the
                    // lock keeps two concurrent subscribers from overwriting each other's result.
                    AfterPortOpenEvent = (EventHandler)Delegate.Combine(AfterPortOpenEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing a handler that was never added leaves the list unchanged; removing
                    // the last one sets the field back to null.
                    AfterPortOpenEvent = (EventHandler)Delegate.Remove(AfterPortOpenEvent, value);
                }
            }
        }
        #endregion

        #region AfterPortClose
        /// <summary>
        /// Događaj koji se javlja nakon uspješnog zatvaranja svih portova.
        /// </summary>
        public event EventHandler AfterPortClose
        {
            add
            {
                lock (this)
                {
                    AfterPortCloseEvent = (EventHandler)Delegate.Combine(AfterPortCloseEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    AfterPortCloseEvent = (EventHandler)Delegate.Remove(AfterPortCloseEvent, value);
                }
            }
        }
        #endregion

        #endregion

        #region EVENT METHODS
        /// <summary>
        /// Okida AfterPortOpenEvent događaj.
        /// </summary>
        /// <param name="sender">Ovaj parametar sadrži reference na instancu objekta koji je bio okidač
        /// za događaj ove metode. Ukoliko je u pitanju statička metoda okidač će biti GetType() tog objekta, tj. tip okidača ove metode događaja.
        /// </param>
        /// <param name="e">
        /// Instanca base klase EventArgs koja često ne sadrži nikakvu dodatnu informaciju o događaju. Međutim klase koje proširuju 
        /// EventArgs klasu mogu sadržati dodatne informacije o događaju. U nekim klasama se na ovaj parametra postavlja referenca na instancu
        /// EventArgs klase koja sadrži početne informacije ukoliko se radi o promjeni informacija.
        /// </param>
        internal void OnAfterPortOpen(Object sender, EventArgs e)
        {
            // The check is needed because the field is null once no handler remains. Handlers run
            // synchronously on the caller's thread in the order they were added; an exception in
            // one skips the rest and reaches the port that raised the event.
            if (AfterPortOpenEvent != null)
                AfterPortOpenEvent(sender, e);
        }
        /// <summary>
        /// Okida AfterPortCloseEvent događaj.
        /// </summary>
        /// <param name="sender">Ovaj parametar sadrži reference na instancu objekta koji je bio okidač
        /// za događaj ove metode. Ukoliko je u pitanju statička metoda okidač će biti GetType() tog objekta, tj. tip okidača ove metode događaja.
        /// </param>
        /// <param name="e">
        /// Instanca base klase EventArgs koja često ne sadrži nikakvu dodatnu informaciju o događaju. Međutim klase koje proširuju 
        /// EventArgs klasu mogu sadržati dodatne informacije o događaju. U nekim klasama se na ovaj parametra postavlja referenca na instancu
        /// EventArgs klase koja sadrži početne informacije ukoliko se radi o promjeni informacija.
        /// </param>
        internal void OnAfterPortClose(Object sender, EventArgs e)
        {
            // As for opening, null means no subscribers, and an exception from a handler reaches
            // the closing port.
            if (AfterPortCloseEvent != null)
                AfterPortCloseEvent(sender, e);
        }
        #endregion
    }
}
