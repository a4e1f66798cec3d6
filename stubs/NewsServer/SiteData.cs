// Stand-in for the news site: the one data set that every answer of the site is computed from —
// articles (made from a small table of sections, subjects and phrases, plus a few advertorials),
// the newspapers' front pages and the radio programme. Dates are relative to the server's start.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NewsServer
{
    /// <summary>One article (or advertorial) of the site, as its feeds and pages show it.</summary>
    public sealed class Article
    {
        public int Id { get; init; }
        /// <summary>The section's path on the site (e.g. "politiki"); "advertorial" for advertorials.</summary>
        public string Section { get; init; }
        public string SectionTitle { get; init; }
        public string Title { get; init; }
        public string MobileTitle { get; init; }
        public string SuperTitle { get; init; }
        public string Summary { get; init; }
        /// <summary>"news" or "advertorial" (the feeds' <c>types</c> filter).</summary>
        public string Type { get; init; }
        public string Author { get; init; }
        public string AuthorImage { get; init; }
        public string Image { get; init; }
        /// <summary>The desktop address: an <c>.html</c> page on www.lorrotra.example for the site's own articles.</summary>
        public string Link { get; init; }
        /// <summary>The home-page slot term ("@top1", "@main10", …) that puts it in pool.xml, or null.</summary>
        public string Slot { get; init; }
        public DateTime Published { get; init; }
    }

    sealed class FrontPage
    {
        public int Id;
        public int Widget;
        public string Category;
        public string Title;
        public DateTime Published;
    }

    sealed class RadioShow
    {
        public string Title;
        public string Author;
        public string[] Hosts;
        public string[] Days;
        public string Duration;
        public bool Special;
        public string Bulletin;
    }

    sealed class SiteData
    {
        public const string SiteHost = "www.lorrotra.example";

        static readonly string[] Summaries =
        {
            "Τι ειπώθηκε, τι σημαίνει και ποια είναι τα επόμενα βήματα.",
            "Όλες οι λεπτομέρειες και οι πρώτες αντιδράσεις.",
            "Τα στοιχεία, οι εκτιμήσεις και όσα πρέπει να ξέρετε."
        };

        static readonly string[] Authors = { "Μαρία Παπαδάκη", "Γιώργος Αντωνίου", "Ελένη Κωνσταντίνου", "Νίκος Δημητρίου", "Άννα Σταματίου" };

        // Path, title, the home-page slots of its newest articles in order ("-" for none), then
        // five subjects and five phrases: article k's title is subject k%5 + phrase (k/5+k)%5, so
        // the 25 articles of a section all differ.
        static readonly (string Path, string Title, string Slots, string[] Subjects, string[] Phrases)[] Sections =
        {
            ("politiki", "ΠΟΛΙΤΙΚΗ", "top2 top3 main15 main10 main10 main10 main10 main10",
                new[] { "Ο πρωθυπουργός", "Η αντιπολίτευση", "Η Βουλή", "Το υπουργικό συμβούλιο", "Ο υπουργός Εσωτερικών" },
                new[] { "φέρνει νέο νομοσχέδιο για τη στέγαση", "ζητά διάλογο για το εκλογικό σύστημα", "συζητά τον προϋπολογισμό", "απαντά στις επικρίσεις", "ανακοινώνει αλλαγές στην αυτοδιοίκηση" }),
            ("koinonia", "ΚΟΙΝΩΝΙΑ", "top1 main3 main3 main3 main3 main3",
                new[] { "Ο δήμος Αθηναίων", "Η Πυροσβεστική", "Το υπουργείο Παιδείας", "Η Τροχαία", "Η ΕΜΥ" },
                new[] { "προειδοποιεί για τις επόμενες ημέρες", "ανακοινώνει νέα μέτρα", "κάνει έκκληση στους πολίτες", "παρουσιάζει τον απολογισμό της χρονιάς", "ξεκινά πρόγραμμα για τα σχολεία" }),
            ("oikonomia", "ΟΙΚΟΝΟΜΙΑ", "top1 main5 main5 main5 main5 main5",
                new[] { "Το Χρηματιστήριο", "Ο πληθωρισμός", "Η ανεργία", "Το δημόσιο χρέος", "Ο τουρισμός" },
                new[] { "κλείνει την εβδομάδα με άνοδο", "υποχωρεί για τρίτο μήνα", "ξεπερνά τις προβλέψεις", "βρίσκεται στο επίκεντρο της συζήτησης", "δείχνει σημάδια σταθεροποίησης" }),
            ("epixeiriseis", "ΕΠΙΧΕΙΡΗΣΕΙΣ", "main2 main2 main2",
                new[] { "Η εταιρεία λογισμικού", "Ο όμιλος τροφίμων", "Η ναυτιλιακή", "Η αλυσίδα σούπερ μάρκετ", "Η ενεργειακή" },
                new[] { "ανακοινώνει κέρδη ρεκόρ", "επεκτείνεται στα Βαλκάνια", "προσλαμβάνει 200 εργαζομένους", "εξαγοράζει ανταγωνιστή", "επενδύει σε φωτοβολταϊκά" }),
            ("kosmos", "ΚΟΣΜΟΣ", "top1 main9 main4 main4 main4 main4 main4",
                new[] { "Η Ευρωπαϊκή Επιτροπή", "Ο ΟΗΕ", "Η Ουάσιγκτον", "Το Βερολίνο", "Η σύνοδος των G20" },
                new[] { "καλεί σε εκεχειρία", "εγκρίνει νέο πακέτο βοήθειας", "συζητά για το κλίμα", "προειδοποιεί για την ενεργειακή κρίση", "ανακοινώνει κυρώσεις" }),
            ("gnomes", "ΓΝΩΜΕΣ", "main1 main1 main1",
                new[] { "Η εμπιστοσύνη", "Η πολιτική", "Η δημοκρατία", "Η οικονομία", "Η παιδεία" },
                new[] { "χρειάζεται πράξεις, όχι λόγια", "δεν είναι υπόθεση λίγων", "κρίνεται στην καθημερινότητα", "θέλει μακρύ ορίζοντα", "αρχίζει από τα αυτονόητα" }),
            ("politiko-paraskinio", "ΠΑΡΑΣΚΗΝΙΟ", "top5",
                new[] { "Το Μαξίμου", "Το κόμμα της αντιπολίτευσης", "Ο κυβερνητικός εκπρόσωπος", "Το κοινοβουλευτικό γραφείο", "Το παρασκήνιο" },
                new[] { "ετοιμάζεται για ανασχηματισμό", "μετρά αντιδράσεις", "κρατά αποστάσεις", "στέλνει μηνύματα", "ψάχνει υποψηφίους" }),
            ("technologia", "ΤΕΧΝΟΛΟΓΙΑ", "- - - right1",
                new[] { "Το νέο κινητό", "Η τεχνητή νοημοσύνη", "Η ελληνική νεοφυής", "Το δίκτυο 5G", "Η εφαρμογή του Δημοσίου" },
                new[] { "έρχεται με μεγαλύτερη μπαταρία", "αλλάζει τον τρόπο που δουλεύουμε", "κερδίζει διεθνές βραβείο", "φτάνει σε νέες περιοχές", "αποκτά νέες λειτουργίες" }),
            ("ygeia", "ΥΓΕΙΑ", "main14 right1 right1",
                new[] { "Η γρίπη", "Το περπάτημα", "Η μεσογειακή διατροφή", "Ο ύπνος", "Η άσκηση" },
                new[] { "μειώνει τον κίνδυνο για την καρδιά", "βρίσκεται στο επίκεντρο νέας μελέτης", "χρειάζεται προσοχή τον χειμώνα", "βοηθά το ανοσοποιητικό", "συνδέεται με τη μακροζωία" }),
            ("viral", "VIRAL", "main8 main8 main8",
                new[] { "Ένας σκύλος", "Μια γιαγιά", "Ένα μωρό", "Μια γάτα", "Ένας ταχυδρόμος" },
                new[] { "γίνεται viral στο διαδίκτυο", "κάνει τον γύρο του κόσμου", "συγκινεί εκατομμύρια χρήστες", "σπάει ρεκόρ προβολών", "κλέβει την παράσταση" }),
            ("psixagogia", "ΨΥΧΑΓΩΓΙΑ", "main7 main7 main7 main7 main7",
                new[] { "Η νέα σειρά", "Το φεστιβάλ", "Η παράσταση", "Η συναυλία", "Η ταινία" },
                new[] { "κάνει πρεμιέρα απόψε", "σπάει τα ταμεία", "επιστρέφει το καλοκαίρι", "αποσπά διθυραμβικές κριτικές", "παίρνει παράταση" }),
            ("celebrities", "CELEBRITIES", "main6 main6 main6 main6 main6 right2 right2 right2 right2 right2",
                new[] { "Η γνωστή παρουσιάστρια", "Ο τραγουδιστής", "Η ηθοποιός", "Ο σεφ της τηλεόρασης", "Το διάσημο ζευγάρι" },
                new[] { "ποζάρει στον φακό", "κάνει διακοπές στις Κυκλάδες", "αποκαλύπτει τα επόμενα σχέδια", "δίνει συνέντευξη για όλα", "εμφανίζεται στο κόκκινο χαλί" }),
            ("food", "ΦΑΓΗΤΟ", "main12 main12 right1 right1",
                new[] { "Η φακή", "Το γεμιστό", "Η σπανακόπιτα", "Ο μουσακάς", "Η πορτοκαλόπιτα" },
                new[] { "με το μυστικό της γιαγιάς", "σε πέντε απλά βήματα", "όπως στο χωριό", "σε ελαφριά εκδοχή", "χωρίς πολλά υλικά" }),
            ("life-guide", "LIFE GUIDE", "",
                new[] { "Το σπίτι", "Ο κήπος", "Η ντουλάπα", "Το γραφείο", "Το μπαλκόνι" },
                new[] { "με ιδέες για την άνοιξη", "χωρίς άγχος", "με φυσικά υλικά", "σε πέντε βήματα", "όπως το θέλετε" })
        };

        // Advertorials: their links are not .html pages of the site, so the app treats them as
        // advertorials (one is on the site's own host without .html, the rest elsewhere).
        static readonly (string Slot, string Title, string Link)[] Advertorials =
        {
            ("main13", "Η νέα σειρά ηλεκτρικών ποδηλάτων έφτασε", "https://www.bike-shop.example/electric/"),
            ("main12", "Διακοπές στις Κυκλάδες με προσφορές έως 40%", "https://www.travel-offers.example/kyklades"),
            ("main12", "Πώς να μειώσετε τον λογαριασμό ρεύματος", "https://www.energy-partner.example/exoikonomisi"),
            ("main12", "Λογαριασμός ταμιευτηρίου χωρίς χρεώσεις", "https://www.bank-partner.example/apotamieusi"),
            ("main12", "Εκπαιδευτικά προγράμματα για ενήλικες", "https://www.learning-partner.example/programs"),
            ("main11", "Γεύσεις από όλη την Ελλάδα στο σπίτι σας", "https://www.lorrotra.example/advertorial/geuseis/"),
            ("main11", "Ο οδηγός για το πρώτο σας αυτοκίνητο", "https://www.car-partner.example/odigos"),
            ("main11", "Ανακαινίστε το σπίτι με έξυπνες λύσεις", "https://www.home-partner.example/anakainisi")
        };

        static readonly Dictionary<string, string> SlotSuperTitles = new Dictionary<string, string>
        {
            ["@top2"] = "ΑΠΟΚΛΕΙΣΤΙΚΟ", ["@main9"] = "ΑΝΑΛΥΣΗ", ["@main15"] = "ΕΚΤΑΚΤΟ", ["@main13"] = "ΧΟΡΗΓΟΥΜΕΝΟ"
        };

        // Front pages per widgetId: the category's title, when its papers come out ("daily",
        // "monthly" on the 1st, or a weekday) and the papers.
        static readonly (int Widget, string Category, string Issue, string[] Papers)[] Newspapers =
        {
            (2, "Πολιτικές", "daily", new[] { "Η Πρωινή", "Ο Ανταποκριτής", "Νέα Ημέρα", "Η Εφημερίδα των Πολιτών" }),
            (5, "Οικονομικές", "daily", new[] { "Οικονομική Ενημέρωση", "Η Αγορά", "Κεφάλαιο Σήμερα" }),
            (6, "Αθλητικές", "daily", new[] { "Γκολ", "Η Κερκίδα", "Σπορ Σήμερα" }),
            (4, "Κυριακάτικες", "Sunday", new[] { "Η Κυριακάτικη", "Κυριακή Σήμερα", "Ο Λόγος της Κυριακής" }),
            (7, "Εβδομαδιαίες", "Saturday", new[] { "Η Εβδομάδα", "Το Σημείωμα" }),
            (8, "Περιφέρεια", "daily", new[] { "Η Φωνή της Θεσσαλίας", "Κρητικά Νέα", "Ηπειρωτικός Λόγος" }),
            (10, "Free Press", "Thursday", new[] { "Δωρεάν Αθήνα", "Πόλη Free" }),
            (11, "Εβδομαδιαία Περιοδικά", "Wednesday", new[] { "Τηλεθεατής", "Γυναίκα Σήμερα" }),
            (12, "Μηνιαία Περιοδικά", "monthly", new[] { "Ταξίδι", "Κήπος και Σπίτι" })
        };

        static readonly string[] Weekdays = { "ΔΕΥΤΕΡΑ", "ΤΡΙΤΗ", "ΤΕΤΑΡΤΗ", "ΠΕΜΠΤΗ", "ΠΑΡΑΣΚΕΥΗ" };
        static readonly string[] Weekend = { "ΣΑΒΒΑΤΟ", "ΚΥΡΙΑΚΗ" };
        static readonly string[] EveryDay = Weekdays.Concat(Weekend).ToArray();

        // The weekly programme; each day's shows run from 00:00 to the day's last second (the
        // app reads the times with TimeSpan.Parse, which refuses 24:00). Bulletins carry their
        // text and so are not listed as shows.
        static readonly RadioShow[] Programme =
        {
            new RadioShow { Title = "Νυχτερινή συντροφιά", Author = "Μουσικό πρόγραμμα", Hosts = new string[0], Days = Weekdays, Duration = "00:00 - 06:00" },
            new RadioShow { Title = "Καλημέρα με ειδήσεις", Hosts = new[] { "Κώστας Ιωάννου", "Δήμητρα Λαμπράκη" }, Days = Weekdays, Duration = "06:00 - 09:00" },
            new RadioShow { Title = "Η μέρα σήμερα", Hosts = new[] { "Πέτρος Βασιλείου" }, Days = Weekdays, Duration = "09:00 - 12:00" },
            new RadioShow { Title = "Μεσημεριανή ενημέρωση", Hosts = new[] { "Σοφία Αλεξίου" }, Days = Weekdays, Duration = "12:00 - 15:00" },
            new RadioShow { Title = "Απογευματινή διαδρομή", Hosts = new[] { "Θοδωρής Μανωλάκης", "" }, Days = Weekdays, Duration = "15:00 - 18:00" },
            new RadioShow { Title = "Αθλητική βραδιά", Hosts = new[] { "Μιχάλης Σπυρόπουλος" }, Days = Weekdays, Duration = "18:00 - 21:00" },
            new RadioShow { Title = "Η εβδομάδα που πέρασε", Hosts = new[] { "Πέτρος Βασιλείου", "Σοφία Αλεξίου" }, Days = new[] { "ΠΑΡΑΣΚΕΥΗ" }, Duration = "19:00 - 20:00", Special = true },
            new RadioShow { Title = "Μουσικές της νύχτας", Hosts = new[] { "Λένα Ξενάκη" }, Days = Weekdays, Duration = "21:00 - 23:59:59" },
            new RadioShow { Title = "Νυχτερινή συντροφιά", Author = "Μουσικό πρόγραμμα", Hosts = new string[0], Days = Weekend, Duration = "00:00 - 08:00" },
            new RadioShow { Title = "Σαββατοκύριακο παρέα", Hosts = new[] { "Ρένα Καραγιάννη" }, Days = Weekend, Duration = "08:00 - 12:00" },
            new RadioShow { Title = "Ελεύθερη ζώνη", Hosts = new[] { "Άρης Φωτίου" }, Days = Weekend, Duration = "12:00 - 18:00" },
            new RadioShow { Title = "Ζωντανά από τα γήπεδα", Hosts = new[] { "Μιχάλης Σπυρόπουλος" }, Days = Weekend, Duration = "18:00 - 23:59:59" },
            new RadioShow { Title = "Δελτίο ειδήσεων", Hosts = new string[0], Days = EveryDay, Duration = "08:00 - 08:10", Bulletin = "Ειδήσεις" },
            new RadioShow { Title = "Δελτίο ειδήσεων", Hosts = new string[0], Days = EveryDay, Duration = "14:00 - 14:10", Bulletin = "Ειδήσεις" },
            new RadioShow { Title = "Δελτίο ειδήσεων", Hosts = new string[0], Days = EveryDay, Duration = "20:00 - 20:10", Bulletin = "Ειδήσεις" }
        };

        public List<Article> Articles { get; } = new List<Article>();
        public List<FrontPage> FrontPages { get; } = new List<FrontPage>();
        public RadioShow[] Shows => Programme;
        public DateTime Started { get; }

        public SiteData(DateTime now)
        {
            Started = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerMinute, DateTimeKind.Utc);

            for (int s = 0; s < Sections.Length; s++)
            {
                var section = Sections[s];
                var slots = section.Slots.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < 25; k++)
                {
                    int id = 48100 + s * 100 + k;
                    string subject = section.Subjects[k % 5], phrase = section.Phrases[(k / 5 + k) % 5];
                    string slot = k < slots.Length && slots[k] != "-" ? "@" + slots[k] : null;
                    bool opinion = section.Path == "gnomes";
                    Articles.Add(new Article
                    {
                        Id = id,
                        Section = section.Path,
                        SectionTitle = section.Title,
                        Title = subject + " " + phrase,
                        MobileTitle = slot != null && (slot.StartsWith("@top") || slot == "@main9" || slot == "@main14") ? subject + ": " + phrase : null,
                        SuperTitle = slot != null && SlotSuperTitles.TryGetValue(slot, out var super) ? super : k % 6 == 5 ? "ΒΙΝΤΕΟ" : null,
                        Summary = Summaries[id % Summaries.Length],
                        Type = "news",
                        Author = opinion ? Authors[k % Authors.Length] : null,
                        AuthorImage = opinion ? $"https://{SiteHost}/images/authors/{k % Authors.Length + 1}.jpg" : null,
                        Image = $"https://{SiteHost}/images/w980/600/{id}.jpg",
                        Link = $"https://{SiteHost}/{section.Path}/arthro-{id}.html",
                        Slot = slot,
                        Published = Started.AddMinutes(-(k * 110 + s * 8 + 2))
                    });
                }
            }

            for (int a = 0; a < Advertorials.Length; a++)
            {
                var ad = Advertorials[a];
                int id = 49900 + a;
                Articles.Add(new Article
                {
                    Id = id,
                    Section = "advertorial",
                    SectionTitle = "ADVERTORIAL",
                    Title = ad.Title,
                    SuperTitle = SlotSuperTitles.TryGetValue("@" + ad.Slot, out var super) ? super : null,
                    Summary = "Χορηγούμενο περιεχόμενο.",
                    Type = "advertorial",
                    Image = $"https://{SiteHost}/images/w980/600/{id}.jpg",
                    Link = ad.Link,
                    Slot = "@" + ad.Slot,
                    Published = Started.AddMinutes(-(30 + a * 45))
                });
            }

            var today = now.ToLocalTime().Date;
            foreach (var widget in Newspapers)
            {
                var issue = widget.Issue == "daily" ? today
                    : widget.Issue == "monthly" ? new DateTime(today.Year, today.Month, 1)
                    : today.AddDays(-(((int)today.DayOfWeek - (int)Enum.Parse<DayOfWeek>(widget.Issue) + 7) % 7));
                for (int p = 0; p < widget.Papers.Length; p++)
                    FrontPages.Add(new FrontPage
                    {
                        Id = 90000 + widget.Widget * 100 + p,
                        Widget = widget.Widget,
                        Category = widget.Category,
                        Title = widget.Papers[p],
                        Published = DateTime.SpecifyKind(issue.AddMinutes(30 + p), DateTimeKind.Local).ToUniversalTime()
                    });
            }
        }

        public static IEnumerable<(string Path, string Title)> SectionList => Sections.Select(s => (s.Path, s.Title));
    }
}
