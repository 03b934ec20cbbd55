public static class Utilidades {

    //Studio's page of games in the store
    public static string googleMoreGamesUrl = "https://play.google.com/store/apps/developer?id=com.examplestudio";
}
