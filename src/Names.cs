/*
 * Hands out names from a fixed list without repeating an index until every index has been used. A
 * static list of unused indices acts as a queue. When it is empty, Generate refills it with every
 * index and shuffles it, then takes one index from the front per call. The state is static, so
 * every caller draws from the same sequence. With three names, a shuffle of [2, 0, 1] gives names
 * 2, 0 and 1 on three calls, and the fourth call starts a new shuffle.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Names
{
    /// <summary>
    /// Fixed pool of candidate names. Entries are not unique: "g", "e", "i", "duck" and "censored"
    /// each appear more than once. So the same text can come back twice in one round even though no
    /// index does.
    /// </summary>
    private static string[] nameList = new string[]
    {
        "i", "ro", "g", "elly", "e", "lex", "ank", "oop", "bob", "leo", "oi", "team", "Alex", "yolo", "noob", "killer", "max", "lucas", "h", "Jumbo", "jumbo", "boss", "king", "hello", "Jelly", "hola", "moi", "yo", "kira", "LOL", "ciao", "duck", "surry", "y", "a", "kops", "pedro", "polo", "daniel", "g", "io", "juan", "diep.io", "john", "kevin", "ok", "salam", "jojo", "Pro", "mr duck", "Gabriel", "m", "st3pny", "sam", "joao", "cool", "j", "Lol", "jj", ".", "hey", "...", "cannon boy", "marco", "jeff", "caca", "david", "David", "kk", "lolo", "cannonboy", "Tank", "cc", "1", "jack", "Bob", "Hi", "k", "destroyer", "d", "your mum", "Lucas", "dantdm", "s", "you", "gui", "luis", "your mom", "Nathan", "enzo", "jose", "b", "gabriel", "t", "adam", "KOPS", "QuaneVik", "boom", "Team", "master", "mateo", "no", "PRO", "efe", "ryan", "cr7", "yuri", "cazzo", "papa", "doge", "luca", "Daniel", "josh", "troll", "o", "foxy", "l", "p", "diego", "hugo", "pop", "f", "nico", "u", "Destroyer", "Ciao", "ben", "e", "hh", "victor", "godenot", "Leonardo", "Pedro", "andre", "Max", "GG", "tom", "matheus", "bruno", "yo mama", "Arthur", "fernando", "Luca", "ale", "bruh", "op", "AG", "Ethan", "junior", "123", "bonjour", "haha", "ivan", "KIRA", "Me", "Miguel", "kill", "lollo", "lulu", "nicolas", "Noob", "the boss", "pene", "Jack", "jordan", "kuba", "poo", "sup", "edu", "John Cena", "sans", "chris", "momo", "�", "dj", "igor", "joel", "nick", "ege", "alan", "DanTDM", "die", "King", "Surry", "tanky", "hoi", "mika", "nathan", "coucou", "Jordan", "kaka", "n", "slogoman", "jay", "slog", "w", "deez nuts", "Gustavo", "Leo", "Master", "sniper", "angel", "CR7", "ขี้", "Derp", "DJ", "Rex", "ควย", "aaa", "carlos", "nanam", "penis", "alexis", "CannonBoy", "dani", "sheeple", "death", "samuel", "Angel", "minecraft", "Ryan", "[MG]MasterOv", "ingþór", "joe", "julian", "mario", "squeezie", "xd", "도티", "Caleb", "Killer", "noah", "team?", "banana", "St3pNy", "cacca", "isaac", "jd", "julio", "r", "sammy", "thomas", "yy", "dd", "DEEZ NUTS", "Hero20", "Jesse", "don't kill me", "ethan", "deadpool", "JOHN CENA", "wtf", "Andrew", "ass", "axel", "as", "ggg", "mm", "owen", "tobias", "beach", "felipe", "matt", "sebas", "censored", "666", "bo", "MARKIFART", "popo", "super", "ace", "Oi", "caio", "DKAgamer", "Fatman", "good", "mat", "ola", "Axel", "erick", "teo", "Tom", "Adrian", "Bryan", "jason", "555", "eric", "jesus", "omg", "c", "Dylan", "God", "omar", "arthur", "France", "Hugo", "yoyo", "Eric", "freddy", "Hunter", "juju", "maman", "oscar", "coco", "Dragon", "i", "Nahum", "Nick", "Paul", "titi", "adrian", "hoo hoo", "manuel", "mg", "pizza", "Tiger", "toz", "Diep.io", "fart", "hulk", "jacksepticeye", "jake", "joker", "arda", "fede", "gio", "jim", "jk", "non", "tale", "tony", "dookie", "help", "tamere", "111", "John cena", "mama", "murilo", "pokemon", "qwerty", "roro", "shit", "Thomas", "xD", "emiliano", "enes", "eu", "ll", "wow", "Alan", "Alexis", "ertyui", "Mario", "Nico", "NOOB", "pp", "sonic", "dodo", "João", "mmm", "naruto", "red", "dylan", "fatman", "frost", "jv", "kyle", "man", "messi", "miki", "slt", "dan", "I love guava juice", "kaua", "luka", "markifart", "paul", "stepny", "toto", "Zero", "deez nutz", "hunter", "nono", "St3pny", "vitor", "саша", "dont kill me", "ghost", "hasan", "Hola", "raul", "ta mere", "ty", "USA", "ddd", "derp", "john cena", "Marco", "mark", "noa", "pablo", "salut", "tim", "time", ".io", "22", "Cannonboy", "Carlos", "demolidor", "donkey Kong", "fabio", "fran", "jeremy", "kiki", "censored", "jon player", "quanevik", "batman", "bg", "dima", "FroXis", "knowledge", "Merci", "Michael", "please don't kill me", "Yee", "0", "Alvin", "Austin", "Brian", "Freddy", "max 10", "play", "PokeR!", "Boss", "damian", "ff", "G4amerBuddiBlocki", "HI", "shadow", "sss", "z", "zizi", "AG QuaneVik", "butt", "eren", "happy", "jimmy", "juegagerman", "miguel", "mike", "pirilampo", "spin to team", "yo momma", ":)", "Bonjour", "Jeff", "kop", "lagosta", "Matthew", "poker", "potato", "Sergio", "XD", "aa", "adel", "batata", "cicciogamer89", "Enzo", "Guilherme", "jorge", "luuc", "manu", "matador", "mert", "Sam", "samy", "Troll", "幹", "chase", "Dani", "elo", "evon11", "Felipe", "Justin", "Luiz", "masterov", "Anthony", "BOSS", "Gabry", "jjj", "ken", "koley", "tank boy", "Ale", "flo", "gh", "Jay", "jo", "matias", "niko", "ricky", "suca", "@", "ad", "fdp", "godzilla", "Ivan", "Jason", "kacper", "kenny", "link", "lukas", "Masterov", "merci", "sean", "ss", "(MG) MasterOv Rocks", "Blaze99", "danger", "davi", "jacob", "jp", "kirito", "shane", "slayer", "terminator", "win", "2", "eil", "fox", "je", "louis", "NICO", "Andrei", "Anka Kuşu", "beast", "Cannon boy", "Deadpool", "leon", "luiz", "marvyn", "MasterOv", "mattia", "Victor", "yay", "edran", "Duck", "ian", "jacopo", "kill me", "martin", "ns", "oo", "ray", "tankio", "☺", "лол", "andrew", "apple", "cesar", "czech", "jerry", "luan", "pepe", "po", "sebastian", "Tod", "youtube", ":(", "12345", "aj", "biel", "Brasil", "eduardo", "ferid", "goku", "iker", "J", "jadon", "js", "JUMBO", "sam reno", "Merhaba", "theo", "tt", "vlad", "Alpay", "bb", "best", "bnkyte", "boy", "cristian", "javier", "muhammed", "PewDeiPei", "ta mère", "Tony", "YOLO", "Arena Closer", "bite", "boi", "bryan", "god", "huy", "isac", "JekaMix", "Jenda", "lam", "LuisinhoBRIZ", "Matheus", "mine", "money", "Samuel", "ur mom", "yusuf", ":v", "Aaron", "Alisson", "avatar", "bot", "Damian", "de", "droo", "furkan", "Hello", "jessy", "jjjjj*jjjjjj", "Johnny", "jonas", "jonathan", "marc", "Neil", "Nicolas", "ömer", "Oscar", "panda", "sameer", "sergio", "simo", "TEAM", "Turkey", "vbtreiomny", "YouTube", "[MG] MasterOv", "#1", "112w", "про", "A", "Aidan", "ArMeNiA", "Banana", "benji", "bok", "bonzour", "bram", "Colin", "evan", "france", "ha", "James", "joaquin", "kamil", "kkk", "loulou", "luchito11", "ninja", "ssundee", "v", "william", "wwe", "yolomercury", "you suck", "420", "adko", "ahmet aga", "andres", "DANIEL", "dark", "elias", "esteban", "gab", "Ghost", "hhh", "jayden", "MatiX", "MG.MASTEROV", "neymar", "peter", "pvp", "Rocky", "Salam", "Sans", "space cat", "Tus Muertos", "valen", "xxx", ":3", "brunocostaxyz", "alejo", "boos", "Bruno", "Crusher", "DIE", "favij", "G", "guy", "hero", "hk", "isaiah", "jakinator5", "Kenny", "kwebbelkop", "Lorenzo", "Manuel", "pumba", "sonic exe extreme", "thug life", "TORNADO", "usa", "yeah", "$PRO", "юджи", "ali", "Amy", "anakin", "asd", "awesomeness", "caua", "Christian", "CRISTHIAN", "DANTDM", "duck", "dio", "doco", "fff", "fire", "duck duck", "gary", "help me", "italia", "james", "joseph", "Juan", "kaue", "LEYKERS", "lorenzo", "marcos", "merda", "mimi", "nop", "sky", "the killer", "adri", "Afghanistan", "aiden", "Alexander", "crack", "first", "gamer", "Joe", "ksawier", "lo", "logan", "mor.io", "NUMBER ONE!!!", "olo", "pat", "ped", "Penis", "simone", "will", "yo mamma", "yoda", "anan", "Banzer", "bleudenfer", "COUCOU", "dragon", "jjjjjjjjjjjjjjjjjjjj", "jr", "just do it", "LoL", "lor", "Lucas21", "spin for team", "THE OP PENGUIN", "tiago", "Trey", "wyatt", "(MG)MasterOv", "8", "Антон", "ч", "Giovanni", "go", "hs", "Janek", "Kops", "mati", "matteo", "michael", "moon", "ol", "ppp", "Rj", "sasha", "slither.io", "ST3PNY", "thiago", "TU MADRE", "vip", "yan", "Your worst nightmare", "ALBANIA", "badass", "BERNARDO", "Boom", "chicken", "Dan", "denis", "Frost", "gon", "long", "Luis", "ma bite", "macaco", "ME", "mete", "Morte", "ni", "ntm", "Santiago", "spin=team", "supermick", "tg", "ui", "why", "ya", "Yasuo", "ไทย", "100", "ahmed", "Quanevik", "benja", "italy", "Kerem", "koko", "mason", "mk", "mv", "my ass", "ooo", "otavio", "oui", "Paulo", "pie", "pute", "santi", "tomas", "Tyler", "warkreeper", "yass", "yasuo", "???", "av", "aziz", "cristhian", "dawid", "erry", "Evan", "fnaf", "Francisco", "gabi", "ka", "lolol", "LUCAS", "marsbar", "MASTER", "mykell", "nate", "Peter", "pussy", "Rafael", "rexxx", "Ruan", "samik", "sillybella 15", "ssss", "Ssundee", "sultan", "taha", "titan", "Tristan", "x", "bagr1212", "Beach", "DESTROYER", "explodingTNT", "Gabi", "GetRekt", "gfkfjujufhvc", "Giuseppe", "JELLY", "lee", "Leon", "Maciek", "Martin", "master ov", "sasuke", "SedNight Tank", "Shadow", "slogo", "the best", "tino", "xavier", "yaya", "王小明", "007", "challenge xd", "Corey", "Diego", "eli", "fer", "Frank", "ga", "kd", "KINGS ONLY", "Kuwait", "lala", "lel", "luke", "nobody", "OG", "Olivier", "pewdiepie", "pietro", "power", "rafael", "rex", "saif", "seyit", "Shooter Noob", "tyler", "war", "yomama", "[MG] CAMERON", "addam", "Anson", "awesomeperson", "charlie", "christian", "dave", "enzo09", "Erick", "I'm new", "jdj", "Joel", "kaleb", "ksks", "mang", "maplay", "Matt", "MIX", "oklm", "phuwaris", "sa", "SecretTanker77", "th", "Théo", "TOMMASO", "ttvt", "vini", "Wolf", "ww", "yes", "( mg ) shark", "егор", "alfio", "Beast", "bro", "camerounais", "Chris", "derp dot", "eythan", "finn", "franci05", "gael", "gonzalo", "idk", "italo", "Jefferson", "JJ", "joao pedro", "ko", "Kobe", "Little Square Face", "machine gun", ".mayra"
    };

    /// <summary>
    /// Queue of the indices into nameList not yet used in the current round, with the front at
    /// position 0. It starts empty, so the first call to Generate fills it. It is refilled only
    /// after it has been fully drained, which is what hands out each index once per round.
    /// </summary>
    private static List<int> indices = new List<int>();



    /// <summary>
    /// Returns the next name from the shuffled round and starts a new round when the old one is
    /// used up. Rounds are shuffled separately, so the last index of one round can match the first
    /// of the next. In that case the same name appears twice in a row across the boundary.
    /// </summary>
    public static string Generate()
    {
        // An empty queue means either the first call or a finished round. Both cases rebuild the
        // full index set here. This relies on nameList having at least one entry; with none, the
        // refill adds nothing and indices[0] below would throw ArgumentOutOfRangeException.
        if (indices.Count == 0)
        {
            // Indices are shuffled rather than the strings, so nameList itself never changes and a
            // duplicate string keeps its own separate slots.
            for (int i = 0; i < nameList.Length; i++)
            {
                // Indices go in ascending order. OrderBy is a stable sort, so two positions that
                // happen to draw equal random keys keep this ascending order relative to each
                // other.
                indices.Add(i);
            }
            // Each position draws one random key, and ordering by the keys gives a random order.
            indices = indices.OrderBy(index => Random.Range(0f, 1f)).ToList();
        }

        // Reading the front after the shuffle means names come out in shuffled order. Every index
        // in the queue lies in 0 to nameList.Length - 1 because the queue was built from that
        // length.
        int randomIndex = indices[0];

        // Removing the index is what keeps it from being handed out again this round. RemoveAt(0)
        // shifts every remaining element down by one, so a round of n calls does about n²/2 moves.
        indices.RemoveAt(0);

        // With the list non-empty, every call returns an entry from nameList.
        return nameList[randomIndex];
    }
}
