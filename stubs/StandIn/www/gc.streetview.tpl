Antrag auf Unkenntlichmachung in Google Street View

[[NAME]]
[[STREET]]
[[CITY]]
[[EMAIL]]

Sehr geehrte Damen und Herren,

als Bewohner und/oder Eigentümer des unten beschriebenen Grundstücks oder Gebäudes beantrage ich, dass dessen Abbildungen in Google Street View unkenntlich gemacht werden.

Anschrift: [[STREET]], [[CITY]]
Position auf der Karte: [[LINK]]
Von der Straße aus sichtbare Stockwerke: [[STORIES]]
Form und Farbe des Daches: [[ROOF]]
Form, Farbe und Material der Fassade: [[FACADE]]
[[DESCR]]

Mit freundlichen Grüßen
[[NAME]], [[DATE]]
