/*
 * Compares two objects by the value of a public instance property, which is named at construction
 * and read through reflection, in ascending or descending order. The three constructors differ
 * only in how the reflected Type is obtained: it is given directly, looked up from a class name,
 * or taken from a sample object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace Melrorix.Windows.MyClass.KRWordLogic
{
    public class Reverser<T> : IComparer<T>
    {
        private Type type;
        private ReverserInfo info;

        public Reverser(Type type, string name, ReverserInfo.Direction direction)
        {
            this.type = type;
            this.info.name = name;

            if (direction != ReverserInfo.Direction.asc)
                this.info.direction = direction;
        }

        public Reverser(string className, string name, ReverserInfo.Direction direction)
        {
            try
            {
                // With throwOnError true, Type.GetType throws if the name cannot be resolved; the
                // catch rethrows only the message, without the inner exception.
                this.type = Type.GetType(className, true);
                this.info.name = name;
                this.info.direction = direction;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        
        }

        public Reverser(T t, string name, ReverserInfo.Direction direction)
        {
            this.type = t.GetType();
            this.info.name = name;
            this.info.direction = direction;
        }

        int IComparer<T>.Compare(T t1, T t2)
        {

            object obj1 = type.InvokeMember(info.name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, t1, null);
            object obj2 = type.InvokeMember(info.name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, t2, null);

            // Swapping the values reverses the comparison; for example, values 2 and 5 give a
            // negative result for asc but a positive one for any other direction.
            if (info.direction != ReverserInfo.Direction.asc)
                Swap(ref obj1, ref obj2);

            return new CaseInsensitiveComparer().Compare(obj1, obj2);
        }

        private void Swap(ref object x, ref object y)
        {
            //三步交换语句
            object temp = null;
            temp = x;
            x = y;
            y = temp;
        }
    }
}
