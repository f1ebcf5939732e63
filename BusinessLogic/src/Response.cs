/*
 * Holds an ordered, untyped list of result objects and lets callers pick them out by type. Items
 * come in through Add, AddAll or the constructor, and the lookup methods scan them in insertion
 * order without changing the list.
 */
namespace BusinessLogic {

    using System;
    using System.Collections;
    using System.Collections.Generic;

    [Serializable]
    public class Response {
        private readonly ArrayList items;

        public Response() {
            items = new ArrayList();
        }

        public Response(ICollection aCollection) {
            items = new ArrayList(aCollection);
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it alter this response.
        /// </summary>
        public ArrayList Items {
            get { return items; }
        }

        public void Add(object anObject) {
            items.Add(anObject);
        }

        public void AddAll(IEnumerable aCollection) {
            foreach (object anObject in aCollection) {
                items.Add(anObject);
            }
        }

        public List<T> GetAll<T>() {
            var res = new List<T>();
            foreach (var entity in items) {
                if (entity is T) {
                    res.Add((T)entity);
                }
            }
            return res;
        }

        /// <summary>
        /// Also matches subclasses and interface implementations of clazz, but returns an untyped
        /// ArrayList.
        /// </summary>
        public ArrayList GetAllOf(System.Type clazz) {
            var res = new ArrayList();
            foreach (var entity in items) {
                if (clazz.IsAssignableFrom(entity.GetType())) {
                    res.Add(entity);
                }
            }
            return res;
        }


        public T GetOne<T>()  {
            foreach (var entity in items) {
                if (entity is T) {
                    return (T)entity;
                }
            }
            // With no match, the result is default(T), which is null for reference types.
            return default(T);
        }

    }
}
