namespace bulk_sender
{
    public static class WhatsAppWeb
    {
    }
}
