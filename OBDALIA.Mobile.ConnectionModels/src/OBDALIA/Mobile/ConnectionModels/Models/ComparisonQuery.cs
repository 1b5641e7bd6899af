/*
 * Holds one comparison condition: a key of struct type T that implements IConvertible, an operator
 * and an untyped value.
 */
using System;
namespace OBDALIA.Mobile.ConnectionModels.Models
{
    public class ComparisonQuery<T> where T : struct, IConvertible
    {
        public T Key { get; set; }
        public ComparisonOperator Operator { get; set; }
        public object Value { get; set; }
    }
}
