/*
 * Keeps a process-wide, in-memory list of drawn cards. GetCard picks a number, SaveCard appends
 * it, and SelectCard returns a sorted copy. One lock guards the shared list against concurrent
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace GameWebRole.Data
{
    public class DataHelper
    {
        //кэш для хранения списка карт на сервере
        private static List<int> CardList;
        private static readonly object CardListLock = new object();

        /// <summary>
        /// Метод для получения карты
        /// </summary>
        public static int GetCard()
        {
            var rnd = new Random();
            // The upper bound is exclusive, so values run from 1 to 9.
            return rnd.Next(1, 10);
        }

        /// <summary>
        /// Сохранить новую карту
        /// </summary>
        public static void SaveCard(int newCardNumber)
        {
            lock (CardListLock)
            {
                // The list is created lazily on the first save, inside the lock.
                if (CardList == null)
                {
                    CardList = new List<int>();
                }

                CardList.Add(newCardNumber);
            }
        }

        /// <summary>
        /// Выгрузка списка карт
        /// </summary>
        public static List<int> SelectCard()
        {
            // Before any save, callers get an empty list, not null.
            var result = new List<int>();

            lock (CardListLock)
            {
                if (CardList != null)
                {
                    // Returns a sorted copy made under the lock, so saves of 7, 2, 7 give 2, 7, 7.
                    result = CardList.OrderBy(card => card).ToList();
                }
            }

            return result;
        }
    }
}
