namespace vsoftware_comman_api
{
    public class Product
    {
    }
}
