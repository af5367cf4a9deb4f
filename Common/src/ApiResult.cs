/*
 * Carries a result of type T together with an error flag and an error message.
 */
namespace Common
{
    public class ApiResult<T>
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public T Value { get; set; }
    }
}
