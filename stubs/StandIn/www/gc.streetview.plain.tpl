<h1>Antrag auf Unkenntlichmachung in Google Street View</h1>
<p>[[NAME]]<br>[[STREET]]<br>[[CITY]]<br>[[EMAIL]]</p>
<p>Google Germany GmbH<br>Betreff: Street View<br>ABC-Straße 19<br>20354 Hamburg</p>
<p>[[CITY]], den [[DATE]]</p>
<p>Sehr geehrte Damen und Herren,</p>
<p>als Bewohner und/oder Eigentümer des unten beschriebenen Grundstücks oder Gebäudes beantrage ich, dass dessen Abbildungen in Google Street View unkenntlich gemacht werden.</p>
<p>Anschrift: [[STREET]], [[CITY]]<br>Position auf der Karte: [[LINK]]</p>
<p>Angaben zum Gebäude:<br>Von der Straße aus sichtbare Stockwerke: [[STORIES]]<br>Form und Farbe des Daches: [[ROOF]]<br>Form, Farbe und Material der Fassade: [[FACADE]]<br>[[DESCR]]</p>
<p>Bitte senden Sie den Verifizierungscode an die oben genannte Anschrift.</p>
<p>Mit freundlichen Grüßen</p>
<p>[[NAME]]</p>
